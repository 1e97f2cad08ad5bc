/*
 * Stand-in for the LeanTween plug-in: moves LTRects and objects to a target over the given time
 * with the named ease, lands exactly on it and sends "onComplete" to "onCompleteTarget". Tweens
 * advance in the Update of a LeanTween behaviour on a hidden object made on first use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only these four of LeanTween's ease types exist in this stub.
/// </summary>
public enum LeanTweenType { linear, easeOutQuad, easeOutCubic, easeOutCirc }

public class LTRect
{
	public float x, y, width, height;

	public LTRect(float x, float y, float width, float height)
	{
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public Rect rect { get { return new Rect(x, y, width, height); } }
}

public class LeanTween : MonoBehaviour
{
	class Tween
	{
		public LTRect ltRect;
		public GameObject gameObject;
		public Vector3 from, to;
		public float time, passed;
		public LeanTweenType ease;
		public GameObject onCompleteTarget;
		public string onComplete;
	}

	static LeanTween instance;
	List<Tween> tweens = new List<Tween>();

	public static void move(LTRect ltRect, Vector3 to, float time, Hashtable optional)
	{
		Add(new Tween { ltRect = ltRect, from = new Vector3(ltRect.x, ltRect.y), to = to, time = time }, optional);
	}

	public static void moveLocalX(GameObject gameObject, float to, float time, Hashtable optional)
	{
		Vector3 from = gameObject.transform.localPosition;
		Add(new Tween { gameObject = gameObject, from = from, to = new Vector3(to, from.y, from.z), time = time }, optional);
	}

	static void Add(Tween tween, Hashtable optional)
	{
		if (optional["ease"] != null) tween.ease = (LeanTweenType)optional["ease"];
		tween.onCompleteTarget = optional["onCompleteTarget"] as GameObject;
		tween.onComplete = optional["onComplete"] as string;
		if (instance == null)
		{
			GameObject holder = new GameObject("~LeanTween");
			holder.hideFlags = HideFlags.HideInHierarchy;
			instance = holder.AddComponent<LeanTween>();
		}
		instance.tweens.Add(tween);
	}

	void Update()
	{
		foreach (Tween tween in tweens.ToArray())
		{
			tween.passed += Time.deltaTime;
			bool ended = tween.passed >= tween.time;
			float t = ended ? 1f : Ease(tween.ease, tween.passed / tween.time);
			Vector3 at = ended ? tween.to : tween.from + (tween.to - tween.from) * t;
			if (tween.ltRect != null)
			{
				tween.ltRect.x = at.x;
				tween.ltRect.y = at.y;
			}
			else
			{
				Vector3 p = tween.gameObject.transform.localPosition;
				tween.gameObject.transform.localPosition = new Vector3(at.x, p.y, p.z);
			}
			if (!ended) continue;
			tweens.Remove(tween);
			if (tween.onCompleteTarget != null && tween.onComplete != null) tween.onCompleteTarget.SendMessage(tween.onComplete);
		}
	}

	static float Ease(LeanTweenType ease, float t)
	{
		switch (ease)
		{
			case LeanTweenType.easeOutQuad: return 1f - (1f - t) * (1f - t);
			case LeanTweenType.easeOutCubic: return 1f - (1f - t) * (1f - t) * (1f - t);
			case LeanTweenType.easeOutCirc: return (float)System.Math.Sqrt(1f - (t - 1f) * (t - 1f));
			default: return t;
		}
	}
}
