// Replacement of the iTween tweening library (no registry serves it), written from this project's
// calls: MoveTo and ScaleTo change only the named axes x, y and z over "time" (1 s unless given)
// after "delay", with the named easing, and a pingPong loop goes back and forth for ever. Keys are
// read without regard to case. A tween is a component on its target, run by the host's frame loop.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeOutExpo,
		easeOutBounce
	}

	public enum LoopType
	{
		none,
		pingPong
	}

	Hashtable args;
	bool scale;
	float time, delay, elapsed;
	bool running;
	Vector3 from, to;

	public static Hashtable Hash (params object [] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2) {
			hash [args [i]] = args [i + 1];
		}
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add (target, args, false);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Add (target, args, true);
	}

	static void Add (GameObject target, Hashtable args, bool scale)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.args = args;
		tween.scale = scale;
		tween.time = Convert.ToSingle (args ["time"] ?? 1f);
		tween.delay = Convert.ToSingle (args ["delay"] ?? 0f);
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) {
			return;
		}
		// Start values are taken when the delay ends.
		if (!running) {
			running = true;
			from = scale ? transform.localScale : transform.position;
			to = new Vector3 (Axis ("x", from.x), Axis ("y", from.y), Axis ("z", from.z));
		}
		// At t = 1 the tween stands exactly on its target.
		float t = Math.Min ((elapsed - delay) / time, 1f);
		float e = Ease ((EaseType) (args ["easetype"] ?? EaseType.linear), t);
		Vector3 now = t < 1f ? new Vector3 (from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e, from.z + (to.z - from.z) * e) : to;
		if (scale) {
			transform.localScale = now;
		} else {
			transform.position = now;
		}
		if (t < 1f) {
			return;
		}
		if ((LoopType) (args ["looptype"] ?? LoopType.none) == LoopType.pingPong) {
			elapsed -= time;
			Vector3 back = from;
			from = to;
			to = back;
		} else {
			gameObject.components.Remove (this);
		}
	}

	float Axis (string key, float current)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : current;
	}

	static float Ease (EaseType type, float t)
	{
		if (type == EaseType.linear) {
			return t;
		}
		if (type == EaseType.easeOutExpo) {
			return 1f - (float) Math.Pow (2, -10 * t);
		}
		// easeOutBounce: four falling arcs, each smaller than the last.
		if (t < 1f / 2.75f) {
			return 7.5625f * t * t;
		}
		if (t < 2f / 2.75f) {
			t -= 1.5f / 2.75f;
			return 7.5625f * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f) {
			t -= 2.25f / 2.75f;
			return 7.5625f * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
