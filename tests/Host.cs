using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a run afresh and lays out its scene as the host does.
public abstract class Host
{
	protected Host () => Player.Clear();

	protected static void Frames (int count, float seconds = 0.1f)
	{
		for (int i = 0; i < count; i++) Player.Frame(seconds);
	}

	protected static T Add<T> (string name) where T : Component, new() => (GameObject.Find(name) ?? new GameObject(name)).AddComponent<T>();

	protected static Color Overlay => GameObject.Find("CameraFade").guiTexture.color;

	// The SoundManager with placeholder clips; gives its BGM source.
	protected static AudioSource Sound ()
	{
		var sound = Add<SoundManager>("SoundManager");
		sound.bgmList = new[] { new AudioClip("bgm0"), new AudioClip("bgm1"), new AudioClip("bgm2") };
		sound.seList = new[] { new AudioClip("se0"), new AudioClip("se1"), new AudioClip("se2") };
		return sound.gameObject.GetComponent<AudioSource>();
	}

	protected static Camera MainCamera (float z)
	{
		var camera = Add<Camera>("Main Camera");
		camera.gameObject.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, z);
		return camera;
	}
}
