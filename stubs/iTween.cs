// Stand-in for the iTween library: a small working replacement with the calls the game makes. Each
// tween is a component on its object, run by the frame loop; keys are case-insensitive.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { linear, easeOutCirc, spring }

	Hashtable args;
	bool scale, punch, from, begun;
	Vector3 start, end;
	float elapsed;

	public static Hashtable Hash(params object[] pairs) {
		var h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < pairs.Length; i += 2) h[pairs[i]] = pairs[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Add(target, args, false, false, false); }
	public static void MoveFrom(GameObject target, Hashtable args) { Add(target, args, false, false, true); }
	public static void ScaleFrom(GameObject target, Hashtable args) { Add(target, args, true, false, true); }
	public static void PunchScale(GameObject target, Hashtable args) { Add(target, args, true, true, false); }

	// A "from" tween jumps to the given values now and goes back to where the object was.
	static void Add(GameObject target, Hashtable args, bool scale, bool punch, bool from) {
		var t = target.AddComponent<iTween>();
		t.args = args; t.scale = scale; t.punch = punch; t.from = from;
		if (from) {
			t.end = t.Value;
			t.start = t.Given(t.end);
			t.Value = t.start;
		}
	}

	float Number(string key, float otherwise) { return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise; }
	Vector3 Given(Vector3 v) { return new Vector3(Number("x", v.x), Number("y", v.y), Number("z", v.z)); }

	Vector3 Value {
		get { return scale ? transform.localScale : args["islocal"] is true ? transform.localPosition : transform.position; }
		set {
			if (scale) transform.localScale = value;
			else if (args["islocal"] is true) transform.localPosition = value;
			else transform.position = value;
		}
	}

	static float Ease(object type, float t) {
		var ease = type is string s ? Enum.Parse<EaseType>(s, true) : type is EaseType e ? e : EaseType.linear;
		if (ease == EaseType.easeOutCirc) return (float)Math.Sqrt(1 - (t - 1) * (t - 1));
		// A damped swing that overshoots and settles on the end.
		if (ease == EaseType.spring) return t >= 1 ? 1 : (float)(1 - Math.Exp(-6 * t) * Math.Cos(3 * Math.PI * t));
		return t;
	}

	void Update () {
		elapsed += Time.deltaTime;
		float delay = Number("delay", 0);
		if (elapsed < delay) return;
		if (!begun && !from) {
			// A punch wobbles around the scale it starts at, by the given amount on each axis.
			start = Value;
			end = Given(punch ? new Vector3() : start);
		}
		begun = true;
		float t = Math.Min(1, (elapsed - delay) / Number("time", 1));
		Value = punch ? start + end * (float)(Math.Sin(t * 4 * Math.PI) * (1 - t)) : start + (end - start) * Ease(args["easetype"], t);
		if (t < 1) return;
		Destroy(this);
		if (args["oncomplete"] is string method) ((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(method);
	}
}
