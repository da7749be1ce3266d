// Stand-in for LeanTween, the tweening plug-in, which can't be had here: a small working
// replacement with only the calls that src/ makes, written from its callers. Tweens run on the
// engine's frames in scaled time, hand their in-between values to setOnUpdate and call
// setOnComplete once at the end.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// LeanTween has many more ease types; here there are three, and eased treats linear and any
/// unmatched value as no easing.
/// </summary>
public enum LeanTweenType { linear, easeInCirc, easeInOutElastic }

public class LTDescr {
	internal GameObject target;
	internal float time, delay, passed;
	internal LeanTweenType ease;
	internal Func<float, object> value;
	internal Action begin, end;
	internal Action<float> apply;

	public LTDescr setOnUpdate<T> (Action<T> onUpdate) {
		apply = ratio => onUpdate ((T)value (ratio));
		return this;
	}

	public LTDescr setOnComplete (Action onComplete) {
		end = onComplete;
		return this;
	}

	public LTDescr setOnComplete (Action<object> onComplete) {
		end = () => onComplete (null);
		return this;
	}

	public LTDescr setDelay (float delay) {
		this.delay = delay;
		return this;
	}

	public LTDescr setEase (LeanTweenType ease) {
		this.ease = ease;
		return this;
	}
}

public static class LeanTween {
	internal static List<LTDescr> tweens = new List<LTDescr> ();

	static LTDescr add (GameObject target, float time, Func<float, object> value) {
		LTDescr tween = new LTDescr { target = target, time = time, value = value };
		tweens.Add (tween);
		return tween;
	}

	public static LTDescr value (GameObject target, float from, float to, float time) {
		return add (target, time, r => from + (to - from) * r);
	}

	public static LTDescr value (GameObject target, Vector2 from, Vector2 to, float time) {
		return add (target, time, r => from + (to - from) * r);
	}

	public static LTDescr value (GameObject target, Vector3 from, Vector3 to, float time) {
		return add (target, time, r => from + (to - from) * r);
	}

	public static LTDescr value (GameObject target, Color from, Color to, float time) {
		return add (target, time, r => Color.Lerp (from, to, r));
	}

	public static LTDescr moveX (GameObject target, float to, float time) {
		return along (target, time, 0, to);
	}

	public static LTDescr moveY (GameObject target, float to, float time) {
		return along (target, time, 1, to);
	}

	// Moves one axis of the position, from where it stands when the tween begins.
	static LTDescr along (GameObject target, float time, int axis, float to) {
		LTDescr tween = add (target, time, null);
		Vector3 from = Vector3.zero;
		tween.begin = () => from = target.transform.position;
		tween.apply = r => {
			Vector3 at = target.transform.position;
			if (axis == 0)
				at.x = from.x + (to - from.x) * r;
			else
				at.y = from.y + (to - from.y) * r;
			target.transform.position = at;
		};
		return tween;
	}

	public static LTDescr move (RectTransform target, Vector3 to, float time) {
		LTDescr tween = add (target.gameObject, time, null);
		Vector2 from = new Vector2 ();
		tween.begin = () => from = target.anchoredPosition;
		tween.apply = r => target.anchoredPosition = from + ((Vector2)to - from) * r;
		return tween;
	}

	public static LTDescr scale (RectTransform target, Vector3 to, float time) {
		LTDescr tween = add (target.gameObject, time, null);
		Vector3 from = Vector3.zero;
		tween.begin = () => from = target.localScale;
		tween.apply = r => target.localScale = from + (to - from) * r;
		return tween;
	}

	public static LTDescr rotateAround (RectTransform target, Vector3 axis, float degrees, float time) {
		LTDescr tween = add (target.gameObject, time, null);
		float turned = 0f;
		tween.apply = r => {
			target.localEulerAngles += axis * (degrees * r - turned);
			turned = degrees * r;
		};
		return tween;
	}

	// A Catmull-Rom path: the first and last points only shape it, it passes through the others.
	public static LTDescr moveSpline (GameObject target, Vector3[] path, float time) {
		LTDescr tween = add (target, time, null);
		tween.apply = r => {
			int segments = path.Length - 3;
			// The ratio is split evenly over the segments, so a long segment is crossed in the
			// same time as a short one, unlike LeanTween's spline, which by default moves at an
			// even speed along the whole path.
			float along = Math.Clamp (r, 0f, 1f) * segments;
			int i = Math.Min ((int)along, segments - 1);
			float t = along - i;
			Vector3 a = path [i], b = path [i + 1], c = path [i + 2], d = path [i + 3];
			target.transform.position = 0.5f * (2f * b + (c - a) * t + (2f * a - 5f * b + 4f * c - d) * (t * t) + (3f * b - a - 3f * c + d) * (t * t * t));
		};
		return tween;
	}

	static float eased (LeanTweenType ease, float r) {
		if (ease == LeanTweenType.easeInCirc)
			return 1f - (float)Math.Sqrt (1f - r * r);
		if (ease == LeanTweenType.easeInOutElastic && r > 0f && r < 1f) {
			double wave = Math.Sin ((20.0 * r - 11.125) * (2.0 * Math.PI / 4.5));
			return (float)(r < 0.5f ? -Math.Pow (2.0, 20.0 * r - 10.0) * wave / 2.0 : Math.Pow (2.0, 10.0 - 20.0 * r) * wave / 2.0 + 1.0);
		}
		return r;
	}

	// Called by the engine once a frame; a tween whose object is gone is dropped.
	internal static void update () {
		foreach (LTDescr tween in tweens.ToArray ()) {
			if (!tween.target) {
				tweens.Remove (tween);
				continue;
			}
			if (tween.delay > 0f) {
				tween.delay -= Time.deltaTime;
				continue;
			}
			if (tween.begin != null) {
				tween.begin ();
				tween.begin = null;
			}
			tween.passed += Time.deltaTime;
			float r = tween.time > 0f ? Math.Min (1f, tween.passed / tween.time) : 1f;
			if (tween.apply != null)
				host.guard (() => tween.apply (eased (tween.ease, r)));
			if (r >= 1f) {
				tweens.Remove (tween);
				if (tween.end != null)
					host.guard (tween.end);
			}
		}
	}
}
