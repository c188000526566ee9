/*
 * Moves the player forward while moveFlag is set. Speed comes from a tween that runs from 42 to 0
 * over the hit force in seconds, and when speed reaches 0 the hitter ends its move. Tapping
 * RendaBtn adds 1.5 to speed. stopTime pauses movement and the tween and starts the cut-in.
 * rendaMode and finishRendaMode then resume both, and on level 2 the timer is restarted once.
 */
using UnityEngine;
using System.Collections;

public class MoveController : MonoBehaviour {

	public Camera uiCamera;
	public GameObject rendaBtn;
	
	Vector3 move;
	Vector3 hitterVector;
	
	float speed = 30;
	bool  moveFlag;
	bool  nextRendaFlg = true;
	GameObject hitterObj;
	
	Ray ray;
	RaycastHit hit;
	Texture rendaOn;
	Texture rendaOff;

	void Start () {
		move = new Vector3(30, 0, 0);
		hitterObj = gameObject.transform.FindChild("Hitter").gameObject;
		
		rendaOn  = Resources.Load("Textures/renda_on") as Texture;
		rendaOff = Resources.Load("Textures/renda") as Texture;
		
		GameLevel.rendaMode = false;
	}
	
	void Update () {
		if(moveFlag){
			//プレイヤー進行
			transform.Translate(move*speed*Time.deltaTime);
			//ヒッターのY軸動き
			hitterObj.transform.Translate(hitterVector*Time.deltaTime);	
		}
		
		if(Input.GetMouseButtonDown(0)){
			ray = uiCamera.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 110) && 
				hit.collider.gameObject.name == "RendaBtn"){
				// UpdateHandler overwrites speed on each tween update. Taps therefore add up only
				// while the tween is paused, as in rush mode, and they are replaced once it
				// resumes.
				speed = speed + 1.5f;
				rendaBtn.renderer.material.mainTexture = rendaOn;
			}
		}
		if(Input.GetMouseButtonUp(0)){
			rendaBtn.renderer.material.mainTexture = rendaOff;
		}
		
	}
	
	public void StartMove(Hashtable table){
		hitterVector = new Vector3(0, (float)table["vectorY"], 0);
		moveFlag = true;
		// A harder hit gives a longer tween: force 1.5 spreads the drop from 42 to 0 over 1.5 s.
		iTween.ValueTo(gameObject,iTween.Hash("from",42, "to", 0, "time", (float)table["force"],"onupdate","UpdateHandler", "easetype",iTween.EaseType.linear));
		// Starts a 4-second timer through a message to this same object.
		gameObject.SendMessage("startTimer", 4f);
	}
	
	
	void UpdateHandler(float value){
		
		// Values from 35 to 40 get a boost of 10. Example: 38 gives speed 48, then 34.9 gives
		// 34.9.
		if (35 <= value && value <= 40){
			speed = value+10;
		}else {
			speed = value;
		}
		
		// Only a value of exactly 0 sends endMove to the hitter.
		if (speed == 0){
			hitterObj.SendMessage("endMove");
		}
			
	}
	
	public void stopTime(){
		moveFlag = false;
		iTween.Pause(gameObject);
		uiCamera.gameObject.SendMessage("cutinStart");
	}
	
	
	public void rendaMode(){
		moveFlag = true;
		GameLevel.rendaMode = true;
		hitterObj.renderer.material.mainTexture = Resources.Load("Textures/hitter_renda") as Texture;
	}
	
	public void finishRendaMode(){
		iTween.Resume(gameObject);
		hitterObj.renderer.material.mainTexture = Resources.Load("Textures/hitter") as Texture;
		GameLevel.rendaMode = false;
		
		// nextRendaFlg lets level 2 restart the timer, at 3 s, after the first rush ends but not
		// after later ones.
		if(GameLevel.gameLevel == 2 && nextRendaFlg) {
			nextRendaFlg = false;
			gameObject.SendMessage("startTimer", 3f);
		}
	}
	

}
