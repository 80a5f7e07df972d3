using UnityEngine;

public class prorogueSoundStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//演出の時
        SoundManager.Instance.PlayBGM(1);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
