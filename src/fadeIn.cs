using UnityEngine;

public class fadeIn : MonoBehaviour {

	public float fadeTime = 1.0f;

	// Use this for initialization
	void Start () {
		// The fade in from black starts once, as the scene begins, and lasts fadeTime.
		CameraFade.StartAlphaFade( Color.black, true, fadeTime, 0.0f );
	}
	
	// Update is called once per frame
	void Update () {
	}
}
