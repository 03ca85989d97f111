// Stand-in for the iTween plug-in, which no registry serves: a small working tween engine with the
// calls that the game makes. Each tween is a component on the object it moves, rotates or scales,
// and the engine's loop updates it every frame.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeInBounce, easeOutBounce, easeOutBack, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float delay, duration, elapsed;
	bool begun, paused, back;

	// Keys are read case-insensitively ("easeType" and "easetype" are one key).
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table [args [i]] = args [i + 1];
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }

	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }

	public static void Pause (GameObject target) {
		foreach (iTween tween in Tweens (target))
			tween.paused = true;
	}

	public static void Resume (GameObject target) {
		foreach (iTween tween in Tweens (target))
			tween.paused = false;
	}

	public static void Stop (GameObject target) {
		foreach (iTween tween in Tweens (target))
			Destroy (tween);
	}

	static iTween[] Tweens (GameObject target) {
		return target.components.OfType<iTween> ().ToArray ();
	}

	// A new tween ends the one of its kind on the object, unless that one runs unpaused with the same
	// arguments: then it goes on and the new one is dropped.
	static void Launch (GameObject target, string kind, Hashtable args) {
		foreach (iTween tween in Tweens (target).Where (t => t.kind == kind)) {
			if (!tween.paused && tween.args.Count == args.Count && args.Keys.Cast<object> ().All (key => Equals (tween.args [key], args [key])))
				return;
			Destroy (tween);
		}
		iTween added = target.AddComponent<iTween> ();
		added.kind = kind;
		added.args = args;
		added.delay = added.Number ("delay", 0f);
	}

	float Number (string key, float otherwise) {
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	Vector3 Value {
		get { return kind == "move" ? transform.position : kind == "rotate" ? transform.eulerAngles : transform.localScale; }
		set {
			if (kind == "move")
				transform.position = value;
			else if (kind == "rotate")
				transform.eulerAngles = value;
			else
				transform.localScale = value;
		}
	}

	void Update () {
		if (paused)
			return;
		if (!begun) {
			delay -= Time.deltaTime;
			if (delay > 0f)
				return;
			begun = true;
			from = Value;
			// An axis not given keeps its value; "speed" overrides "time".
			to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
			duration = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1f) : Number ("time", 1f);
		}
		LoopType loop = args.ContainsKey ("looptype") ? (LoopType)args ["looptype"] : LoopType.none;
		if (duration <= 0f) {
			Value = to;
			End (loop);
			return;
		}
		elapsed += Time.deltaTime;
		float t = Math.Min (elapsed / duration, 1f);
		Value = from + (to - from) * Ease (back ? 1f - t : t);
		if (t < 1f)
			return;
		if (loop == LoopType.none)
			End (loop);
		else {
			elapsed = 0f;
			back = loop == LoopType.pingPong && !back;
		}
	}

	// A tween that does not loop sends its oncomplete (unless empty) to its oncompletetarget.
	void End (LoopType loop) {
		Destroy (this);
		string oncomplete = args ["oncomplete"] as string;
		if (loop == LoopType.none && !string.IsNullOrEmpty (oncomplete))
			((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage (oncomplete);
	}

	float Ease (float t) {
		switch (args.ContainsKey ("easetype") ? (EaseType)args ["easetype"] : EaseType.linear) {
		case EaseType.easeInBounce:
			return 1f - Bounce (1f - t);
		case EaseType.easeOutBounce:
			return Bounce (t);
		case EaseType.easeOutBack:
			return (t - 1f) * (t - 1f) * (2.70158f * (t - 1f) + 1.70158f) + 1f;
		case EaseType.easeOutElastic:
			return t <= 0f || t >= 1f ? t : (float)(Math.Pow (2, -10 * t) * Math.Sin ((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		default:
			return t;
		}
	}

	static float Bounce (float t) {
		if (t < 1f / 2.75f)
			return 7.5625f * t * t;
		if (t < 2f / 2.75f)
			return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
		if (t < 2.5f / 2.75f)
			return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
		return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
	}
}
