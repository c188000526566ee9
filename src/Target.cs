/*
 * Enemy target. The first hitter contact adds one to Score.score, sends dispScore to Generater,
 * swaps in the hit texture, plays particles and sound, and shows HitDamage at the hitter for 0.1
 * s. destroyFlg blocks further scoring until nextPosition clears it. nextPosition also asks
 * Generater to move the target and restores its texture and tag.
 */
using UnityEngine;
using System.Collections;

public class Target : MonoBehaviour {
	
	public ParticleSystem particle;
	public int targetNo;
	
	GameObject generaterObj;
	GameObject hitDamageObj;
	bool       destroyFlg;
	
	
	void Start () {
		generaterObj = GameObject.Find("Generater").gameObject;
		hitDamageObj = gameObject.transform.FindChild("HitDamage").gameObject;
		// HitDamage stays hidden except during the 0.1 s shown by damage.
		hitDamageObj.active = false;
	}
	
	
	void OnTriggerEnter(Collider collision){
		GameObject obj = collision.gameObject;
		
		if (obj.tag == "hitter" && !destroyFlg){
			destroyFlg = true;
			Score.score++;
			
			generaterObj.SendMessage("dispScore", Score.score);

			targetDamage(obj);
		}
	}
	
	/* 当てられたターゲット */
	void targetDamage(GameObject hitterObj){
		// The tag hitTarget makes the end trigger send nextPosition to this object instead of
		// endMove to the hitter.
		gameObject.tag = "hitTarget";
		gameObject.renderer.material.mainTexture = Resources.Load("Textures/CharaA/teki"+targetNo+"_on") as Texture;
		particle.Play();
		audio.Play();	
		StartCoroutine(damage(hitterObj));
	}
	
	void nextPosition(){
		generaterObj.SendMessage("nextTargetPosition", gameObject);
		gameObject.renderer.material.mainTexture = Resources.Load("Textures/CharaA/teki"+targetNo) as Texture;
		gameObject.tag = "target";
		destroyFlg = false;
	}


	IEnumerator damage(GameObject hitterObj){
		hitDamageObj.active = true;
		hitDamageObj.transform.position = hitterObj.transform.position;
		yield return new WaitForSeconds(0.1f);
		particle.Stop();
		hitDamageObj.active = false;
	}
	
}
