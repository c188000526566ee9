/*
 * Trigger at the end line. A target tagged target that reaches it makes the hitter end its move,
 * and one tagged hitTarget is told to reposition.
 */
using UnityEngine;

public class EndScript : MonoBehaviour {
	GameObject hitter;

	void Start () {
		hitter = GameObject.FindGameObjectWithTag("hitter");
	}
	
	void OnTriggerEnter(Collider collision){
		
		if (collision.gameObject.tag == "target"){
			hitter.SendMessage("endMove");
		}
		
		if (collision.gameObject.tag == "hitTarget"){
			collision.gameObject.SendMessage("nextPosition"); 
		}
		

	}

}
