using UnityEngine;

public class setBGM : MonoBehaviour {
	
	public int bgmNo;

	// Use this for initialization
	void Start () {
		SoundManager.Instance.PlayBGM(bgmNo);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
