/*
 * Counts down from startTimer's value and sends "stopTime" to this object when the countdown runs
 * out.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	float timer;
	bool paused = true;

	void Update () {	
		if (paused) return;
		timer -= Time.deltaTime;

		if (timer <= 0) {
			paused = true;
			gameObject.SendMessage("stopTime");
		}
	}
	
	public void startTimer (float time) {
		timer = time;
		paused = false;
	}
}
