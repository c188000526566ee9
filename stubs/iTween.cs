// Stand-in for iTween (Unity's tweening library), which can't be had here: Hash, ValueTo, MoveTo on
// x, Pause, Resume and Stop. Each tween is a component on its object that moves the value linearly
// each frame, sends it to "onupdate" and ends exactly on "to", then sends "oncomplete".
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear }

	float from, to, time, elapsed;
	string onupdate, oncomplete;
	bool paused, moveX;

	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void ValueTo (GameObject target, Hashtable args) {
		Add(target, args, Convert.ToSingle(args["from"]), Convert.ToSingle(args["to"]), false);
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Add(target, args, target.transform.position.x, Convert.ToSingle(args["x"]), true);
	}

	public static void Pause (GameObject target) { foreach (iTween t in Of(target)) t.paused = true; }
	public static void Resume (GameObject target) { foreach (iTween t in Of(target)) t.paused = false; }
	public static void Stop (GameObject target) { foreach (iTween t in Of(target)) target.components.Remove(t); }

	static iTween[] Of (GameObject target) { return target.components.OfType<iTween>().ToArray(); }

	static void Add (GameObject target, Hashtable args, float from, float to, bool moveX) {
		iTween t = target.AddComponent<iTween>();
		t.from = from;
		t.to = to;
		t.moveX = moveX;
		t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		t.onupdate = args["onupdate"] as string;
		t.oncomplete = args["oncomplete"] as string;
	}

	void Update () {
		if (paused) return;
		elapsed += Time.deltaTime;
		bool done = elapsed >= time;
		float value = done ? to : from + (to - from) * elapsed / time;
		if (moveX) {
			Vector3 p = transform.position;
			p.x = value;
			transform.position = p;
		}
		if (done) gameObject.components.Remove(this);
		if (onupdate != null) gameObject.SendMessage(onupdate, value);
		if (done && oncomplete != null) gameObject.SendMessage(oncomplete);
	}
}
