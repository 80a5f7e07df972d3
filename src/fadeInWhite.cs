using UnityEngine;

public class fadeInWhite : MonoBehaviour {

	public float fadeTime = 1.0f;

	// Use this for initialization
	void Start () {
		// The fade in from white starts once, as the scene begins, and lasts fadeTime.
		CameraFade.StartAlphaFade( Color.white, true, fadeTime, 0.0f );
	}
	
	// Update is called once per frame
	void Update () {
	}
}
