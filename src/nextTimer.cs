using UnityEngine;
using System.Collections;

public class nextTimer : MonoBehaviour {

	public int nextStageNo;

	public float nextTime = 3f;
	
	// Use this for initialization
	void Start () {
		CameraFade.StartAlphaFade(Color.white, true, 1.0f, 0.0f);
		StartCoroutine(Next());
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator Next(){
		// x秒待つ
		yield return new WaitForSeconds(nextTime);
		CameraFade.StartAlphaFade(Color.black, false, 2f, 0f, () => {Application.LoadLevel(nextStageNo);});
	}
	
}
