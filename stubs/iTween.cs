// Stand-in for iTween, the tweening library: a small working replacement written from its callers.
// The engine stand-in has no clock, so each tween lands on its end value at once, and the last
// call on an object wins. Time, delay and easing are taken and not used.
using System;
using System.Collections;
using UnityEngine;

public class iTween {
	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for(int i = 0; i < args.Length; i += 2) {
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		target.transform.position = Moved(target.transform.position, args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		target.transform.eulerAngles = Moved(target.transform.eulerAngles, args);
	}

	public static void FadeTo (GameObject target, Hashtable args) {
		target.alpha = Convert.ToSingle(args["alpha"]);
	}

	// Sets the x, y and z that args gives and keeps the others.
	static Vector3 Moved (Vector3 from, Hashtable args) {
		if(args.ContainsKey("x")) {
			from.x = Convert.ToSingle(args["x"]);
		}
		if(args.ContainsKey("y")) {
			from.y = Convert.ToSingle(args["y"]);
		}
		if(args.ContainsKey("z")) {
			from.z = Convert.ToSingle(args["z"]);
		}
		return from;
	}
}
