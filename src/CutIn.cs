/*
 * Runs a timed cut-in followed by a tap-rush phase. cutinStart plays a sound, shows the cut-in and
 * slides its character in. A coroutine then hides and resets the cut-in, shows the rush UI and
 * sends rendaMode to moveObj. After rendaTime seconds it hides the UI and sends finishRendaMode.
 */
using UnityEngine;
using System.Collections;

public class CutIn : MonoBehaviour {
	public GameObject cutin;
	public GameObject renda;
	public GameObject moveObj;
	
	private GameObject cutinChara;
	private float      cutinTime = 1;
	private float      rendaTime = 5;
	
	void Start (){
		cutinChara = cutin.transform.FindChild("CutinChara").gameObject;
	}

	public void cutinStart(){
		audio.Play();
		
		cutin.SetActiveRecursively(true);
		iTween.MoveTo(cutinChara, iTween.Hash("x", 15.80f, "time", cutinTime));
		StartCoroutine(startRendaMode());
	}
	
	IEnumerator startRendaMode(){
		// Waits 0.5 s past the slide time so the slide can finish before the cut-in is hidden.
		yield return new WaitForSeconds(cutinTime+0.5f);
		
		// Puts the character back at a fixed position before hiding, so the next cutinStart slides
		// it from there again.
		cutinChara.transform.position = new Vector3(-67.3f, 4.42f, 40f);
		cutin.SetActiveRecursively(false);
		
		renda.SetActiveRecursively(true);
		moveObj.SendMessage("rendaMode");
		
		yield return new WaitForSeconds(rendaTime);
		
		finishRendaMode();
	}
	
	void finishRendaMode(){
		renda.SetActiveRecursively(false);
		moveObj.SendMessage("finishRendaMode");
	}

	
}
