/*
 * Swaps to the alternate background when the width is exactly 1.5 times the height, for example
 * 960x640, and records this in the static type4sFlg.
 */
using UnityEngine;

public class BgChanger : MonoBehaviour {



	public GameObject bgPlane;
	public GameObject bgPlane4s;

	public static bool type4sFlg = false;
	
	// Use this for initialization
	void Awake () {

		float height = Screen.height;
		float width = Screen.width;
		
		float CompHeight = (3f/2f)*height;
		
		if(CompHeight==width)
		{
			bgPlane.active = false;
			bgPlane4s.active = true;
			type4sFlg = true;
		}
	
	
	}
}
