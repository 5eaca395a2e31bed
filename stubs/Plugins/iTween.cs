// Stand-in for iTween, the motion plug-in: MoveTo, ScaleTo and RotateTo move the transform to the
// axes given over "time" seconds ("islocal" honoured, axes not given stay); ShakePosition shakes
// it for "time", or without end when "looptype" is loop. A new tween of a kind replaces the old;
// each takes its start values on its first frame.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType
	{
		none,
		loop,
		pingPong,
	}

	string kind;
	Hashtable args;
	float time;
	float elapsed;
	Vector3 from;
	Vector3 to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);

	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);

	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);

	public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "shake", args);

	static void Launch(GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween>()) {
			if (old.kind == kind) {
				Destroy(old);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
	}

	/// <summary>As in iTween, the start values are taken on the tween's first frame.</summary>
	void Start()
	{
		time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		from = Value;
		Vector3 start = kind == "shake" ? Vector3.zero : from;
		to = new Vector3(Axis(args, "x", start.x), Axis(args, "y", start.y), Axis(args, "z", start.z));
	}

	static float Axis(Hashtable args, string axis, float current) => args.ContainsKey(axis) ? Convert.ToSingle(args[axis]) : current;

	bool Local => kind != "move" || (args.ContainsKey("islocal") && (bool)args["islocal"]);

	Vector3 Value
	{
		get {
			switch (kind) {
			case "scale":
				return transform.localScale;
			case "rotate":
				return transform.localRotation.eulerAngles;
			default:
				return Local ? transform.localPosition : transform.position;
			}
		}
		set {
			switch (kind) {
			case "scale":
				transform.localScale = value;
				break;
			case "rotate":
				transform.localRotation = Quaternion.Euler(value);
				break;
			default:
				if (Local) {
					transform.localPosition = value;
				} else {
					transform.position = value;
				}
				break;
			}
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		bool loop = args.ContainsKey("looptype") && (LoopType)args["looptype"] == LoopType.loop;
		float t = Math.Min(1f, elapsed / time);
		if (kind == "shake") {
			if (t >= 1f && !loop) {
				Value = from;
			} else {
				Value = from + new Vector3(Shake(to.x), Shake(to.y), Shake(to.z));
				return;
			}
		} else {
			Value = from + new Vector3((to.x - from.x) * t, (to.y - from.y) * t, (to.z - from.z) * t);
		}
		if (t >= 1f) {
			Destroy(this);
		}
	}

	static float Shake(float amount) => UnityEngine.Random.Range(-amount, amount);
}
