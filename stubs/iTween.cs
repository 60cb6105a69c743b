// Stand-in for the iTween plug-in (not its code): MoveTo, linear in scaled time, through a
// behaviour that it adds to the target and that removes itself at the end.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Vector3 from, to;
	float duration, elapsed;

	public static Hashtable Hash(params object[] args) {
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		iTween tween = target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
	}

	void Update() {
		elapsed += Time.deltaTime;
		transform.position = from + (to - from) * Math.Min(1, elapsed / duration);
		if (elapsed >= duration) Destroy(this);
	}
}
