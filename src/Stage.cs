/*
 * Stage tile. It loads its background from bg_stage plus the game level. When the object named
 * EndLine leaves its trigger, it passes itself to Generater to be moved ahead.
 */
using UnityEngine;

public class Stage : MonoBehaviour {
	
	GameObject generaterObj;

	// Use this for initialization
	void Start () {
		generaterObj = GameObject.Find("Generater").gameObject;
		
		Texture bg = Resources.Load("Textures/Stage/bg_stage"+GameLevel.gameLevel) as Texture;
		gameObject.renderer.material.mainTexture = bg;
	}
	
	
	void OnTriggerExit(Collider collision){
		
		GameObject obj = collision.gameObject;
		
		if (obj.name == "EndLine"){
			generaterObj.SendMessage("nextStagePosition", gameObject);
		}
		
	}
}
