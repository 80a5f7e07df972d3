// The start: the host's part for the game's scripts on the stand-in engine. It lays out each scene in code,
// runs frames, moves and clicks the mouse, and prints what the scripts did.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Indexed by Application.loadedLevel: Run calls entry n to lay out level n, so the order must
	/// match the nextStageNo values the scenes set, 1, 2 and 3.
	/// </summary>
	static readonly Action[] scenes = { Title, Prologue, Buttons, Viewer };
	static int level;

	static void Main ()
	{
		// Level 0 is laid out here because Run lays out a scene only when loadedLevel moves away
		// from level.
		Title();
		Run(5);
		Run(10);
		// (150, 120) lies inside the title button's inset, x 100 to 300 and y 100 to 150.
		Click(150, 120);
		Run(5);
		Run(10);
		Run(45);
		// (150, 220) falls in the second Buttons inset, y 200 to 250, which belongs to nextButton.
		Click(150, 220);
		Run(3);
		Input.buttons[0] = true;
		Input.axes["Mouse X"] = 1;
		Run(4);
		Input.buttons[0] = false;
		Input.axes["Mouse ScrollWheel"] = 1;
		Run(1);
		Input.axes.Clear();
		GameObject.Find("Face").transform.position = new Vector3(0, 0, 5);
		Run(1);
	}

	static void Run (int frames)
	{
		for (int i = 0; i < frames; i++) {
			Player.Frame(0.1f);
			// LoadLevel, called by a script in this frame, has already destroyed every object not
			// kept, so the new scene is laid out before the next frame, whose Frame then sends
			// Start to its behaviours.
			if (Application.loadedLevel != level) {
				Console.WriteLine("level " + (level = Application.loadedLevel) + " loaded");
				scenes[level]();
			}
		}
		var fade = GameObject.Find("CameraFade");
		var label = GameObject.Find("Label");
		// The first AudioSource on the SoundManager is the looping BGM source, since Awake adds it
		// before the SE source.
		var bgm = SoundManager.Instance.gameObject.GetComponent<AudioSource>();
		Console.WriteLine("t " + Time.time.ToString("0.0") + (fade == null ? "" : " overlay " + fade.guiTexture.color)
			+ (label == null ? "" : " label \"" + label.GetComponent<UILabel>().text + "\"") + " sounded " + string.Join(",", AudioSource.sounded) + " bgm " + (bgm.isPlaying ? bgm.clip.name : "stopped"));
		AudioSource.sounded.Clear();
		var mosaic = GameObject.Find("Mosaic");
		if (mosaic != null) {
			var ui = GameObject.Find("UI").GetComponent<Camera>();
			Console.WriteLine("pivot " + GameObject.Find("Pivot").transform.eulerAngles + " camera " + Camera.main.transform.position
				+ " mosaic " + mosaic.transform.position + mosaic.transform.localScale + " ui " + ui.rect + " size " + ui.orthographicSize);
		}
	}

	static void Click (float x, float y)
	{
		// The pointer moves one frame before the press so that OnMouseEnter comes first; the press
		// frame then sends OnMouseDown, and the release frame sends OnMouseUp.
		Input.mousePosition = new Vector3(x, y, 0);
		Run(1);
		Input.buttons[0] = true;
		Run(1);
		Input.buttons[0] = false;
		Run(1);
	}

	static T Add<T> (string name) where T : Component, new()
	{
		// Reuses a live object of that name, so several components can share one object, as Model
		// and Main Camera do.
		return (GameObject.Find(name) ?? new GameObject(name)).AddComponent<T>();
	}

	static T Button<T> (float y) where T : Component, new()
	{
		// The GUITexture goes on first, on an object named after the script type, so it is already
		// there when the script's Awake is sent; the inset spans x 100 to 300.
		Add<GUITexture>(typeof(T).Name).pixelInset = new Rect(100, y, 200, 50);
		return Add<T>(typeof(T).Name);
	}

	static void Title ()
	{
		var sound = Add<SoundManager>("SoundManager");
		sound.bgmList = new[] { new AudioClip("bgm0"), new AudioClip("bgm1"), new AudioClip("bgm2") };
		sound.seList = new[] { new AudioClip("se0"), new AudioClip("se1"), new AudioClip("se2") };
		Add<setBGM>("BGM");
		Add<UITiledSprite>("Logo");
		Add<fadeIn>("Fade");
		Button<nextButton_title>(100).nextStageNo = 1;
	}

	static void Prologue ()
	{
		Add<prorogueSoundStart>("Sound");
		Add<printText>("Text").m_textStr = new[] { "It began.", "Long ago.", "Once." };
		Add<UILabel>("Label");
		Add<Animation>("Model").AddClip("Default LW Animation");
		Add<AnimationSpeed>("Model").animationSpeed = 0.5f;
		Add<fadeInWhite>("Fade");
		Add<nextTimer>("Timer").nextStageNo = 2;
	}

	static void Buttons ()
	{
		Add<stopBGMatDestroy>("Music");
		Button<nextButton_noFadeOut>(100).nextStageNo = 3;
		Button<nextButton>(200).nextStageNo = 3;
		Button<nextButtonFadeOut>(300).nextStageNo = 3;
	}

	static void Viewer ()
	{
		var pivot = Add<ViewerCam>("Pivot");
		pivot.debug = true;
		pivot.MinHeadRot = -15;
		pivot.MaxHeadRot = 15;
		pivot.MaxZoom = 5;
		var cam = Add<Camera>("Main Camera");
		cam.gameObject.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		Add<Collider>("Face");
		Add<lookAt>("Face").target = cam.transform;
		var mosaic = Add<mozaic>("Main Camera");
		mosaic.mosaicTarget = GameObject.Find("Face");
		mosaic.mosaicObject = new GameObject("Mosaic");
		Add<Camera>("UI");
		var ui = Add<UIViewport>("UI");
		ui.topLeft = new GameObject("TopLeft").transform;
		ui.topLeft.position = new Vector3(-4, 3, 0);
		ui.bottomRight = new GameObject("BottomRight").transform;
		ui.bottomRight.position = new Vector3(4, -3, 0);
	}
}
