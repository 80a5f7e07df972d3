using UnityEngine;

/// <summary>
/// Plays the BGM and the SE that the inspector gives it. It survives scene loads.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioClip[] bgmList;
	public AudioClip[] seList;

	public static SoundManager Instance;

	private AudioSource bgmSource;
	private AudioSource seSource;

	void Awake () {
		Instance = this;
		DontDestroyOnLoad(gameObject);
		bgmSource = gameObject.AddComponent<AudioSource>();
		bgmSource.loop = true;
		seSource = gameObject.AddComponent<AudioSource>();
	}

	//BGMをループで再生
	public void PlayBGM (int no) {
		bgmSource.clip = bgmList[no];
		bgmSource.Play();
	}

	public void StopBGM () {
		bgmSource.Stop();
	}

	//SEを一度だけ再生
	public void PlaySE (int no) {
		seSource.PlayOneShot(seList[no]);
	}
}
