/*
 * Shows the last game's score and the best score, and saves a new best. It picks a rank texture
 * from score bands and adds the score to a running total kept in PlayerPrefs.
 */
using UnityEngine;

public class Result : MonoBehaviour {

	public GameObject rankPlane;
	// Use this for initialization
	void Start () {
		DynamicNumber scoreNum = new DynamicNumber(new Vector3(170f,  64.5f, -1f),new Vector3(4.68f,0.1f,5.36f) ,"dynamicNumber");
		scoreNum.dispDynamicNumber(Score.score);
		
		int bestScore = PlayerPrefs.GetInt("BestScore", 0);
		// Only a strictly higher score replaces the stored best, so the display below always shows
		// the larger of the two.
		if (bestScore < Score.score) {
			bestScore = Score.score; 
			
			PlayerPrefs.SetInt("BestScore", Score.score);
		}
		
		DynamicNumber bestNum = new DynamicNumber(new Vector3(177f,  -21.88f, -1f),new Vector3(2.86f,0.1f,3.28f) ,"dynamicNumber");
		bestNum.dispDynamicNumber(bestScore);
		
		
		string rankNo = "11";
		
		// Bands are checked from the highest down, so the first match wins; for example, 200 fails
		// 261 but passes 191 and gives rank "3".
		if(Score.score >= 401){
			rankNo = "1";
		}else if(Score.score >= 261){
			rankNo = "2";
		}else if(Score.score >= 191){
			rankNo = "3";
		}else if(Score.score >= 121){
			rankNo = "4";
		}else if(Score.score >= 61){
			rankNo = "5";
		}else{
			rankNo = "6";
		}

		Texture rankTex = Resources.Load("Textures/Rank/" + rankNo) as Texture;
		// The texture is loaded by its path under Resources, named by the rank number.
		rankPlane.renderer.material.mainTexture = rankTex;
		
		
		// The total grows by each finished game's score and never resets here.
		int totalScore = PlayerPrefs.GetInt("TotalScore", 0);
		totalScore += Score.score;
		PlayerPrefs.SetInt("TotalScore", totalScore);
		
		// The checks are independent, so a total of 2500 sets keys 1 through 5 at once.
		if(totalScore >= 3000){
			PlayerPrefs.SetInt("colkey6", 1);
		}
		if(totalScore >= 2000){
			PlayerPrefs.SetInt("colkey5", 1);
		}
		if(totalScore >= 1500){
			PlayerPrefs.SetInt("colkey4", 1);
		}
		if(totalScore >= 1000){
			PlayerPrefs.SetInt("colkey3", 1);
		}
		if(totalScore >= 600){
			PlayerPrefs.SetInt("colkey2", 1);
		}
		if(totalScore >= 200){
			PlayerPrefs.SetInt("colkey1", 1);
		}
		
	}
	
}
