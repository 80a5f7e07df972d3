/*
 * Stops the current BGM through SoundManager whenever this object is destroyed.
 */
using UnityEngine;

public class stopBGMatDestroy : MonoBehaviour {
	void Start() {
	
	}
	
	
	void Update () {
	
	}
	
    
    void OnDestroy()
    {
        //メインBGMを停止
        SoundManager.Instance.StopBGM();
    }
 
}
