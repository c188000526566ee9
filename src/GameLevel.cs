/*
 * Holds the shared level and rush-mode flags. On Awake it sets level 1, or level 2 with a
 * one-in-ten chance, since Range(0, 10) yields 0 to 9.
 */
using UnityEngine;

public class GameLevel : MonoBehaviour {

	public static int  gameLevel = 1;
	public static bool rendaMode;

	void Awake () {
		gameLevel = 1;	
		
		//一定の確率でlevelSpecialをセット
		int random = Random.Range(0, 10);
		if (random == 2){
			gameLevel = 2;
		}
	}
}
