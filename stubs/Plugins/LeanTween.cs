// Stand-in for the LeanTween tweening library: move and scale a RectTransform from its current value to a target
// over time on the engine's frames, with delay, ease, endless ping-pong and pause.
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType
{
	notUsed, linear, easeOutQuad, easeInQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic,
	easeInQuart, easeOutQuart, easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint,
	easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
	easeInCirc, easeOutCirc, easeInOutCirc, easeInBounce, easeOutBounce, easeInOutBounce,
	easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic,
	easeSpring, easeShake, punch, once, clamp, pingPong, animationCurve
}

public class LTDescr
{
	RectTransform rect;
	bool scale, started, loopPingPong, paused;
	Vector3 from, to;
	float time, delay, passed;
	LeanTweenType ease = LeanTweenType.linear;

	internal LTDescr(RectTransform rect, bool scale, Vector3 to, float time)
	{
		this.rect = rect;
		this.scale = scale;
		this.to = to;
		this.time = time;
	}

	public LTDescr setDelay(float delay) { this.delay = delay; return this; }
	public LTDescr setEase(LeanTweenType ease) { this.ease = ease; return this; }
	public LTDescr setLoopPingPong() { loopPingPong = true; return this; }
	public LTDescr pause() { paused = true; return this; }

	// Advances the tween by dt seconds; true once it has ended (or its rect is gone) and can be dropped.
	internal bool advance(float dt)
	{
		if (paused || rect == null) return true;
		passed += dt;
		if (passed < delay) return false;
		if (!started)
		{
			from = scale ? rect.localScale : (Vector3)rect.anchoredPosition;
			started = true;
		}
		float t = time > 0 ? (passed - delay) / time : 1;
		t = loopPingPong ? Mathf.PingPong(t, 1) : Mathf.Min(t, 1);
		Vector3 v = from + (to - from) * LeanTween.eased(ease, t);
		if (scale) rect.localScale = v;
		else rect.anchoredPosition = new Vector2(v.x, v.y);
		return !loopPingPong && t >= 1;
	}
}

public class LeanTween
{
	static List<LTDescr> tweens = new List<LTDescr>();
	static LeanTweenRunner runner;

	public static LTDescr move(RectTransform rect, Vector2 to, float time) { return add(new LTDescr(rect, false, to, time)); }
	public static LTDescr move(RectTransform rect, Vector3 to, float time) { return add(new LTDescr(rect, false, to, time)); }
	public static LTDescr scale(RectTransform rect, Vector3 to, float time) { return add(new LTDescr(rect, true, to, time)); }

	static LTDescr add(LTDescr tween)
	{
		// The runner's object is lost with the scene it was made in, so it is made again when needed.
		if (runner == null) runner = new GameObject("LeanTween").AddComponent<LeanTweenRunner>();
		tweens.Add(tween);
		return tween;
	}

	internal static void update(float dt)
	{
		foreach (var tween in tweens.ToArray())
			if (tween.advance(dt)) tweens.Remove(tween);
	}

	// Share of the way from start to target at time share t: the In curves are written out, Out and InOut mirror them.
	internal static float eased(LeanTweenType type, float t)
	{
		string name = type.ToString();
		if (type == LeanTweenType.easeSpring) return 1 - Mathf.Cos(t * Mathf.PI * 4.5f) * Mathf.Pow(2, -10 * t);
		if (type == LeanTweenType.punch) return Mathf.Sin(t * Mathf.PI * 5) * (1 - t);
		if (type == LeanTweenType.easeShake) return Mathf.Sin(t * Mathf.PI * 8) * (1 - t);
		if (name.StartsWith("easeInOut")) return t < 0.5f ? easeIn(name.Substring(9), 2 * t) / 2 : 1 - easeIn(name.Substring(9), 2 - 2 * t) / 2;
		if (name.StartsWith("easeIn")) return easeIn(name.Substring(6), t);
		if (name.StartsWith("easeOut")) return 1 - easeIn(name.Substring(7), 1 - t);
		return t;
	}

	static float easeIn(string curve, float t)
	{
		switch (curve)
		{
			case "Quad": return t * t;
			case "Cubic": return t * t * t;
			case "Quart": return t * t * t * t;
			case "Quint": return t * t * t * t * t;
			case "Sine": return 1 - Mathf.Cos(t * Mathf.PI / 2);
			case "Expo": return t == 0 ? 0 : Mathf.Pow(2, 10 * t - 10);
			case "Circ": return 1 - Mathf.Sqrt(1 - t * t);
			case "Back": return t * t * (2.70158f * t - 1.70158f);
			case "Elastic": return t == 0 || t == 1 ? t : -Mathf.Pow(2, 10 * t - 10) * Mathf.Sin((10 * t - 10.75f) * Mathf.PI * 2 / 3);
			default: return 1 - bounceOut(1 - t);
		}
	}

	static float bounceOut(float t)
	{
		if (t < 1 / 2.75f) return 7.5625f * t * t;
		if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}

// Hidden object's script that advances every tween once a frame.
class LeanTweenRunner : MonoBehaviour
{
	void Update() { LeanTween.update(Time.deltaTime); }
}
