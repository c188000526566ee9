/*
 * Press-and-release button for the object named OsusumeButton. On release it calls the static show
 * method of a Java class, passing the current Unity activity, then restores the off texture and
 * clears the flag so the button can be used again without leaving the scene.
 */
using UnityEngine;

public class goodApp : MonoBehaviour {
	
	public Texture onTexture;
	public Texture offTexture;
	private bool btn_f = false;
	
	RaycastHit hit = new RaycastHit();
	Ray ray = new Ray();
	// Use this for initialization
	void Start () {
		renderer.material.mainTexture = offTexture;
	}
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, 100.0f)) {
			if (hit.transform.gameObject.name == "OsusumeButton") { 		
				if(Input.GetMouseButtonDown(0)){
					renderer.material.mainTexture = onTexture;
					btn_f = true;
				}
				if(Input.GetMouseButtonUp(0) && btn_f){					
					//Android Ver
					AndroidJavaClass gamefeat = new AndroidJavaClass("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");
					AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					// UnityPlayer.currentActivity is the usual way to get the running Android
					// activity for plugin calls.
					AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
					gamefeat.CallStatic("show", activity);
					// The scene stays open after show, so the button state must be reset by hand.
					renderer.material.mainTexture = offTexture;
					btn_f = false;
				}
			}else {
					renderer.material.mainTexture = offTexture;
					btn_f = false;
			}
		}	
	}
}
