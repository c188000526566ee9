/*
 * Once at start, picks the name plate material from the stage count that GameinfoScript stores.
 */
using UnityEngine;

public class ChengeNameScript : MonoBehaviour {

	//イベントを進めた数
	int stagecount;

	//名前プレートのマテリアル
	public Material  name1;
	public Material  name2;
	public Material  name3;
	public Material  name4;
	public Material  name5;
	public Material  name6;
	
	// Use this for initialization
	void Start () {
	
		//イベントを進めた数を取り出す
		stagecount = GameinfoScript.getStage();
		
		//進めた数により、名前プレートのマテリアルを変える
		if (stagecount==1) {
			// Stages 1 to 6 map to name1 to name6 in order, and any other count leaves the
			// object's existing material unchanged.
			this.gameObject.renderer.material = name1;
			
		}
		else if (stagecount==2) {
			this.gameObject.renderer.material = name2;
		}
		else if (stagecount==3) {
			this.gameObject.renderer.material = name3;
		}
		else if (stagecount==4) {
			this.gameObject.renderer.material = name4;
		}
		else if (stagecount==5) {
			this.gameObject.renderer.material = name5;
		}
		else if (stagecount==6) {
			this.gameObject.renderer.material = name6;
		}
		
	}
}
