/*
 * Creates the ad prefab unless an object tagged Ad already exists, then shows an on-demand ad 2.5
 * seconds after start, but only while GameinfoScript's aid flag is still false.
 */
using UnityEngine;
using System.Collections;

public class AdsManager : MonoBehaviour {
	
	public GameObject AdPrefab;
	
	void Awake() {
		if (GameObject.FindWithTag("Ad") == null) {
			Instantiate(AdPrefab);
		}
	}
	
	IEnumerator Start () {
		

		//初めてスクリプトが読まれたタイミングの時起動する
		bool	AidFlg = GameinfoScript.getAidFlg ();
		if(AidFlg==false)
		{
			yield return new WaitForSeconds(2.5f);
			AidController.instance.OnDemand ();
			GameinfoScript.setAidFlg(true);
		}
	
	}
}
