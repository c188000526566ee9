/*
 * Calls AidController's exit routine on every frame that Escape, Home or Menu is held, and its
 * on-demand ad whenever the app is paused.
 */
using UnityEngine;

public class AndroidBackBtn : MonoBehaviour{
	
	void Update(){
		
		//escキーを押した時の処理
		if(Input.GetKey(KeyCode.Escape)
		   || Input.GetKey(KeyCode.Home)
		   || Input.GetKey(KeyCode.Menu))
		{
			AidController.instance.OnExit();
		}
	}
	
	void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			AidController.instance.OnDemand();
		}
	}
	
}
