/*
 * Lays stage tiles in a row 1545 apart along x. Start creates three tiles, at x 1517, 3062 and
 * 4607. Each tile passed to nextStagePosition moves one interval past the furthest placed, for
 * example to 6152, so tiles are reused end to end.
 */
using UnityEngine;

public class StageGenerater : MonoBehaviour {

	public GameObject stagePref;
	
	Vector3 currentPosition = new Vector3(-28, -94, 0);
	float   intervalX       = 1545;
	int     initStage       = 3;
	
	void Start () {
		
		//初期ステージを設置する
		for(int i = 0; i < initStage; i++){
			 createStage();
		}
		
	}
	
	/* ステージ生成 */
	void createStage (){

		//ベースとなるステージのポジションを取得
		currentPosition.x = currentPosition.x + intervalX;

		//instantiate
		Instantiate(stagePref, currentPosition, Quaternion.identity);
	}
	
	//次の位置を指定する
	void nextStagePosition (GameObject obj){
		currentPosition.x = currentPosition.x + intervalX;
		
		obj.transform.position = currentPosition;
	}
}
