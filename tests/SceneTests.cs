/*
 * Runs the stage buttons, fade-ins, timer, BGM stopper and CameraFade through 0.1 s frames,
 * checking the overlay, the inset, the sounds and the level. Button puts a "Button" inset under
 * the mouse, so the first frame sends OnMouseEnter; each Press sets button 0 and runs one frame,
 * which sends OnMouseDown or OnMouseUp.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Screen 1000 x 800, the mouse at (150, 120) over a button's inset (100, 100, 200, 50), nextStageNo 3.
public class SceneTests : Host
{
	static Rect Inset => GameObject.Find("Button").guiTexture.pixelInset;

	static T Button<T> () where T : Component, new()
	{
		Sound();
		Input.mousePosition = new Vector3(150, 120, 0);
		Add<GUITexture>("Button").pixelInset = new Rect(100, 100, 200, 50);
		return Add<T>("Button");
	}

	static void Press (bool down)
	{
		Input.buttons[0] = down;
		Frames(1);
	}

	[Fact]
	public void NextButton_HoverPressRelease_FadesToBlackThenLoads ()
	{
		Button<nextButton>().nextStageNo = 3;
		Frames(1);
		// Hover moves the inset from (100, 100) to (98, 102); the press moves it to (102, 98) and
		// sounds se2, and the release restores it and sounds se1.
		Assert.Equal(new Rect(98, 102, 200, 50), Inset);
		Press(true);
		Assert.Equal(new Rect(102, 98, 200, 50), Inset);
		Assert.Equal("se2", AudioSource.sounded.Last());
		Press(false);
		Assert.Equal(new Rect(100, 100, 200, 50), Inset);
		Assert.Equal("se1", AudioSource.sounded.Last());
		Frames(1);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, Overlay.r);
		Assert.Equal(0.5, Overlay.a, 3);
		Frames(2);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Null(GameObject.Find("Button"));
		Assert.NotNull(GameObject.Find("SoundManager"));
	}

	[Fact]
	public void NextButton_LeavingWhilePressed_Cancels ()
	{
		Button<nextButton>().nextStageNo = 3;
		Press(true);
		// The stub still sends OnMouseUp to the pressed object after the pointer leaves, so the
		// expected lack of se1 and of a load rests on the script's handling of OnMouseExit.
		Input.mousePosition = new Vector3(500, 500, 0);
		Frames(1);
		Press(false);
		Frames(5);
		Assert.Equal(new Rect(100, 100, 200, 50), Inset);
		Assert.DoesNotContain("se1", AudioSource.sounded);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void NextButtonFadeOut_HidesTheButtonAndLoadsAfterFourSeconds ()
	{
		Button<nextButtonFadeOut>().nextStageNo = 3;
		Press(true);
		Press(false);
		Assert.Equal(new Rect(100, 100, 0, 0), Inset);
		// Released at t 0.2, the level is still 0 at 3.7 s and is 3 by 4.5 s.
		Frames(35);
		Assert.Equal(0, Application.loadedLevel);
		Frames(8);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void NextButtonNoFadeOut_LoadsInTheReleaseFrame ()
	{
		Button<nextButton_noFadeOut>().nextStageNo = 3;
		Press(true);
		Press(false);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void NextButtonTitle_ShiftsFromWhereItIs_UnderTheFadeInOverlay ()
	{
		Button<nextButton_title>().nextStageNo = 3;
		Add<fadeIn>("Fade");
		Frames(1);
		Assert.Equal(new Rect(98, 102, 200, 50), Inset);
		Press(true);
		// The press undoes the hover shift, since (98, 102) plus (2, -2) gives (100, 100); this
		// script shifts the inset from where it is.
		Assert.Equal(new Rect(100, 100, 200, 50), Inset);
		Press(false);
		Assert.Equal("se1", AudioSource.sounded.Last());
		Frames(3);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FadeIn_ClearsTheOverlayOverFadeTime (bool white)
	{
		if (white) Add<fadeInWhite>("Fade").fadeTime = 2;
		else Add<fadeIn>("Fade").fadeTime = 2;
		var colour = white ? Color.white : Color.black;
		Frames(1);
		Assert.Equal(colour, Overlay);
		// Each call is one frame of 1 s: alpha is 0.5 at t 1.1 and 0 at t 2.1.
		Frames(1, 1);
		Assert.Equal(0.5, Overlay.a, 3);
		Frames(1, 1);
		Assert.Equal(0, Overlay.a, 3);
		Assert.Equal(colour.r, Overlay.r);
	}

	[Fact]
	public void NextTimer_FadesInFromWhite_ThenWaitsAndFadesToTheNextStage ()
	{
		Add<nextTimer>("Timer").nextStageNo = 3;
		Frames(1);
		Assert.Equal(Color.white, Overlay);
		// The overlay is clear by t 1.2; at t 4.5 the level is still 0 and the overlay is black;
		// the level is loaded by t 5.3.
		Frames(11);
		Assert.Equal(0, Overlay.a, 3);
		Frames(33);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, Overlay.r);
		Frames(8);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void StopBGMatDestroy_StopsTheBgmWhenTheSceneEnds ()
	{
		var bgm = Sound();
		Add<setBGM>("BGM");
		Add<stopBGMatDestroy>("Music");
		Frames(1);
		// LoadLevel is called outside a frame: Destroy sends OnDestroy to the stopper at once, and
		// the kept SoundManager can still play afterwards.
		Application.LoadLevel(2);
		Assert.False(bgm.isPlaying);
		SoundManager.Instance.PlayBGM(1);
		Assert.True(bgm.isPlaying);
	}

	[Fact]
	public void CameraFade_WaitsForItsDelay_IsTakenOver_AndFinishesOnce ()
	{
		int finished = 0;
		// With delay 1 at t 0.5, the clamped progress is 0, so the fade out is still clear; the
		// white fade then replaces the callback, so only the second one runs and finished is 10.
		CameraFade.StartAlphaFade(Color.black, false, 1, 1, () => finished += 1);
		Frames(5);
		Assert.Equal(new Color(0, 0, 0, 0), Overlay);
		CameraFade.StartAlphaFade(Color.white, true, 1, 0, () => finished += 10);
		Frames(30);
		Assert.Equal(new Color(1, 1, 1, 0), Overlay);
		Assert.Equal(10, finished);
	}
}
