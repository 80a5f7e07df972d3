using UnityEngine;
using System;

/// <summary>
/// A full-screen overlay of one colour, on a "CameraFade" object, that fades the scene in or out.
/// </summary>
public class CameraFade : MonoBehaviour {

	private static CameraFade instance;

	private Color color;
	private bool isFadeIn;
	private float duration;
	private float startTime;
	private Action onFinish;

	// After the delay the overlay goes from opaque to clear (fade in) or the other way, then onFinish runs once.
	// A new fade takes over from the running one.
	public static void StartAlphaFade (Color color, bool isFadeIn, float fadeDuration, float fadeDelay, Action onFinish = null) {
		if (instance == null) {
			GameObject obj = new GameObject("CameraFade");
			obj.AddComponent<GUITexture>();
			instance = obj.AddComponent<CameraFade>();
		}
		instance.color = color;
		instance.isFadeIn = isFadeIn;
		instance.duration = fadeDuration;
		instance.startTime = Time.time + fadeDelay;
		instance.onFinish = onFinish;
		instance.Update();
	}

	void Update () {
		float t = Mathf.Clamp01((Time.time - startTime) / duration);
		Color c = color;
		c.a = isFadeIn ? 1 - t : t;
		gameObject.guiTexture.color = c;
		if (t >= 1 && onFinish != null) {
			Action finish = onFinish;
			onFinish = null;
			finish();
		}
	}
}
