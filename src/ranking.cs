/*
 * Press-and-release button for the object named RankingButton. On release it calls showScoreBoard
 * on a Java plugin class with the current activity and a package name string. It then restores the
 * off texture, since the scene stays open.
 */
using UnityEngine;

public class ranking : MonoBehaviour {
	
	public Texture onTexture;
	public Texture offTexture;
	
	private bool btn_f             = false;
	
	RaycastHit hit = new RaycastHit();
	Ray ray        = new Ray();
	// Use this for initialization
	void Start () {
		renderer.material.mainTexture = offTexture;
	}
	
	// Update is called once per frame
	void Update () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (Physics.Raycast(ray, out hit, 100.0f)) {
			
			if (hit.transform.gameObject.name == "RankingButton") { 
				
				if(Input.GetMouseButtonDown(0)){
					
					renderer.material.mainTexture = onTexture;
					btn_f = true;
				
				}
				
				// A release counts only after a press that began on this button; moving onto
				// anything else clears btn_f.
				if(Input.GetMouseButtonUp(0) && btn_f){

					AndroidJavaClass gogame = new AndroidJavaClass("com.gogame.gamefeatscoreboardplugin.ScoreBoardAppPlugin");
					AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
					AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
					// The second argument is passed to the plugin as the package name.
					gogame.CallStatic("showScoreBoard", activity, "YOUR_APP_PACKAGE_NAME");	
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
