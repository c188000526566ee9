/*
 * Animates the player character. A press whose ray hits any collider shows texture nyan2, plays
 * the charge sound unless a shot has already happened, and chains 0.3 s tweens that end by showing
 * the guidance. A release shows nyan1, and hitStart shows nyan3 and plays the shot sound. Both
 * switches stop the chain and hide the guidance.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	public AudioClip  chargeClip;
	public AudioClip  shotClip;
	public ParticleSystem chargeparticle;
	
	GameObject chara;
	GameObject guidance;
	int     fireState;
	float   renderingTime = 0.5f;
	
	bool shotFlg;
	
	
	Ray ray;
	RaycastHit hit;	
	
	void Start () {
		chara    = gameObject.transform.FindChild("Chara").gameObject;
		guidance = gameObject.transform.FindChild("PlayGuidance").gameObject;
		initState();
	}
	
	void Update () {

		if (Input.GetMouseButtonDown(0)){
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 110)){
				transformPlayer(2);
				chargeparticle.Play();
			}
		}
		
		if(Input.GetMouseButtonUp(0)){
			chargeparticle.Stop();
			transformPlayer(1);
		}
	}
	
	void hitStart(){
		transformPlayer(3);
		audio.PlayOneShot(shotClip);
		shotFlg = true;
	}
	
	void transformPlayer(int changeType){ 
		
		// The texture is nyan plus the type: 1 on release, 2 on press, 3 from hitStart.
		Texture  changeTexture = Resources.Load("Textures/nyan"+changeType) as Texture;
		chara.renderer.material.mainTexture = changeTexture;
		
		if(changeType == 2){
			// shotFlg is never cleared here, so once a shot happens, later presses stay silent.
			if(!shotFlg){
				audio.PlayOneShot(chargeClip);
			}
			fireTransformation();
		}else {
			// Any type other than 2 stops tweens, hides the guidance and sets the chain counter
			// back to 0.
			initState();
		}
		
	}
	
	void fireTransformation(){
		iTween.ValueTo(gameObject,iTween.Hash("from",0, "to", 1, "time", 0.3f,"onupdate","UpdateHandler", "oncomplete", "CompleteHandler"));
	}
	
	void UpdateHandler(float value){
		
	}
	
	void CompleteHandler(){
		// Example: fireState 0 and 1 each start one more tween, so the guidance appears after the
		// third tween, about 0.9 s after the press.
		if (fireState < 2){
			fireState++;
			fireTransformation();
		}
		else if (fireState == 2){
			guidance.renderer.enabled = true;
		}
	}
	
	void initState(){
		iTween.Stop(gameObject);//アニメーション停止
		guidance.renderer.enabled = false;
		fireState = 0;
	}
}
