/*
 * At scene start, plays the special clip when the game level is 2, and the normal clip otherwise.
 */
using UnityEngine;

public class Bgm : MonoBehaviour {

	public AudioClip nomalBgm;
	public AudioClip specialBgm;

	void Start () {
		
		if (GameLevel.gameLevel == 2) {
			audio.clip = specialBgm;
		} else {
			audio.clip = nomalBgm;
		}
		audio.Play();
	}
}
