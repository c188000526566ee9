/*
 * Plays the hit clip on this object's audio source whenever a press lands on an object tagged
 * button, unless the sound preference is nonzero.
 */
using UnityEngine;

public class buttonManageCommon : MonoBehaviour {

	RaycastHit hit;
    Ray ray;
	
	public AudioClip   audioClipHit;
	// Use this for initialization
	void Awake () {
	
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//マウスのポインターの位置にRayを飛ばす
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        if (Physics.Raycast (ray, out hit, 100)) 
		{
			if(hit.transform.gameObject.tag == "button")
			{
				if(Input.GetMouseButtonDown(0))
				{
					// A missing sound key reads as 0, so the clip plays unless the preference was
					// set to another value.
					if(PlayerPrefs.GetInt("sound",0)==0)
					{
						this.gameObject.audio.PlayOneShot(audioClipHit);					
					}				
				}
			}
		}	
	}
}
