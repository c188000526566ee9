/*
 * Reads the saved best score, defaulting to 0 when none exists, and shows it as a number display
 * when the scene starts.
 */
using UnityEngine;

public class BestScore : MonoBehaviour {

	void Start () {
		
		int bestScore = PlayerPrefs.GetInt("BestScore", 0);
		
		DynamicNumber bestNum = new DynamicNumber(new Vector3(225f,  125f, -2.2f),new Vector3(1.047818f,0.0627436f,1.198403f) ,"dynamicNumber");
		bestNum.dispDynamicNumber(bestScore);
	}
}
