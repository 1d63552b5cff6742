// Stand-in for the iTween tweening plugin: MoveTo, RotateTo, ScaleTo and ValueTo driven by Hash
// arguments, each tween a component that runs in the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour {
	private enum Kind { Move, Rotate, Scale, Value }

	private static List<iTween> running = new List<iTween>();

	private Kind kind;
	private Hashtable args;
	private float time, delay, clock;
	private bool started;
	private Vector3 from, to, end;
	private float fromValue, toValue;

	public static Hashtable Hash() {
		return new Hashtable(StringComparer.OrdinalIgnoreCase);
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }

	private static void Launch(GameObject target, Hashtable args, Kind kind) {
		if (kind != Kind.Value) {
			foreach (iTween old in running.ToArray()) {
				if (old.kind == kind && old.gameObject == target)
					old.Finish();
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.time = Number("time", args, 0f);
		tween.delay = Number("delay", args, 0f);
		running.Add(tween);
	}

	private static float Number(string key, Hashtable args, float fallback) {
		return args.Contains(key) ? Convert.ToSingle(args[key]) : fallback;
	}

	private static float Ease(string type, float t) {
		switch (type) {
			case "easeInQuad": return t * t;
			case "easeOutQuad": return t * (2f - t);
			case "easeInOutCubic": return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
			default: return t;
		}
	}

	private Vector3 Current() {
		if (kind == Kind.Move) return transform.position;
		if (kind == Kind.Rotate) return transform.eulerAngles;
		return transform.localScale;
	}

	private void Begin() {
		started = true;
		if (kind == Kind.Value) {
			fromValue = Number("from", args, 0f);
			toValue = Number("to", args, 0f);
			return;
		}
		from = Current();
		end = new Vector3(Number("x", args, from.x), Number("y", args, from.y), Number("z", args, from.z));
		to = end;
		if (kind == Kind.Rotate)
			to = new Vector3(from.x + Turn(from.x, end.x), from.y + Turn(from.y, end.y), from.z + Turn(from.z, end.z));
	}

	// The shortest signed turn from a to b, in degrees.
	private static float Turn(float a, float b) {
		float d = (b - a) % 360f;
		if (d > 180f) d -= 360f;
		if (d < -180f) d += 360f;
		return d;
	}

	private static float Wrap(float angle) {
		return (angle % 360f + 360f) % 360f;
	}

	private void Apply(float t) {
		if (kind == Kind.Value) {
			Send("onupdate", t >= 1f ? toValue : fromValue + (toValue - fromValue) * t);
			return;
		}
		Vector3 v = t >= 1f ? end : from + (to - from) * t;
		if (kind == Kind.Rotate && t < 1f)
			v = new Vector3(Wrap(v.x), Wrap(v.y), Wrap(v.z));
		if (kind == Kind.Move) transform.position = v;
		else if (kind == Kind.Rotate) transform.eulerAngles = v;
		else transform.localScale = v;
	}

	private void Send(string key, object arg) {
		if (!args.Contains(key)) return;
		GameObject target = args[key + "target"] as GameObject;
		if (target == null) target = gameObject;
		if (arg == null) target.SendMessage((string)args[key]);
		else target.SendMessage((string)args[key], arg);
	}

	private void Finish() {
		running.Remove(this);
		Destroy(this);
	}

	void Update() {
		if (!running.Contains(this)) return;
		clock += Time.deltaTime;
		if (clock < delay) return;
		if (!started) Begin();
		float elapsed = clock - delay;
		if (elapsed < time) {
			Apply(Ease(args["easetype"] as string, elapsed / time));
			return;
		}
		Apply(1f);
		Finish();
		Send("oncomplete", args["oncompleteparams"]);
	}
}
