/*
 * Shows the before image of the stage saved under col_stage as this plane's texture, and first
 * writes that stage back to GameinfoScript.
 */
using UnityEngine;

public class CollectinDetailBgPlane : MonoBehaviour {
	
	//イベントを進めた数を格納する変数
	int Stagenum;
	bool disp4sFlg = false;

	// Use this for initialization
	void Start () {
		
		Stagenum = PlayerPrefs.GetInt("col_stage", 0);
		
		// A missing key reads as 0, and 0 or any value above 6 falls back to stage 1, but negative
		// values pass through.
		if (Stagenum == 0 || Stagenum > 6)
		{
			Stagenum = 1;
		}
		GameinfoScript.setStage(Stagenum);
		
		float height = Screen.height;
		float width = Screen.width;
		
		float CompHeight = (3f/2f)*height;
		
		if(CompHeight==width)
		{
			disp4sFlg = true;
		}
		
		// On a 3:2 screen such as 960x640, the before_4s material and a texture name ending in _4s
		// are used, for example before3_4s.
		if (disp4sFlg) {
			renderer.material = Resources.Load ("Materials/before_4s") as Material;
			renderer.material.mainTexture = Resources.Load ("Textures/CollectionImage/before" + Stagenum.ToString () + "_4s") as Texture;
		} else {
			renderer.material.mainTexture = Resources.Load ("Textures/CollectionImage/before"+Stagenum.ToString()) as Texture;
		}
	}
}
