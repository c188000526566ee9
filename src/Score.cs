/*
 * Sets the static score to 0 on Start and draws 0 with a DynamicNumber at a fixed spot. dispScore
 * redraws the display with the number it is given.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public static int score = 0; 
	private DynamicNumber dynamicNum;
	
	// Use this for initialization
	void Start () {
		score = 0;

		dynamicNum = new DynamicNumber(new Vector3(22, 20.5f, 45), new Vector3(0.367f, 0.1f, 0.42f), "dynamicNumber");
		dynamicNum.dispDynamicNumber(0);		
	}
	
	public void dispScore(int num){
		dynamicNum.dispDynamicNumber(num);		
	}
}
