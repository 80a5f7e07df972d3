/*
 * Checks lookAt, UIViewport, ViewerCam and mozaic against the stub's 1000 x 800 screen, 60°
 * pinhole camera and sphere colliders. Viewer puts the main camera at z -10 and adds a ViewerCam
 * pivot with symmetric turn, pitch, zoom and height limits; each test then holds inputs over
 * several frames and reads back angles and positions.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Screen 1000 x 800.
public class ViewerTests : Host
{
	static ViewerCam Viewer ()
	{
		MainCamera(-10);
		var viewer = Add<ViewerCam>("Pivot");
		viewer.MinHeadRot = -15;
		viewer.MaxHeadRot = 15;
		viewer.MinPitchRot = -30;
		viewer.MaxPitchRot = 30;
		viewer.MinZoom = -5;
		viewer.MaxZoom = 5;
		viewer.MinHight = -2;
		viewer.MaxHight = 2;
		return viewer;
	}

	static Transform Place (string name, Vector3 position)
	{
		var transform = new GameObject(name).transform;
		transform.position = position;
		return transform;
	}

	[Fact]
	public void LookAt_TurnsToFaceItsTargetEachFrame ()
	{
		var looker = Add<lookAt>("Looker");
		looker.target = Place("Target", new Vector3(10, 0, 10));
		Frames(1);
		// A target at (10, 0, 10) seen from the origin gives heading atan2(10, 10) = 45; a target
		// at (0, 5, 5) gives heading 0 and pitch -45, which wraps to 315.
		Assert.Equal(45, looker.transform.eulerAngles.y, 3);
		Assert.Equal(0, looker.transform.eulerAngles.x, 3);
		looker.target.position = new Vector3(0, 5, 5);
		Frames(1);
		Assert.Equal(0, looker.transform.eulerAngles.y, 3);
		Assert.Equal(315, looker.transform.eulerAngles.x, 3);
	}

	[Fact]
	public void UIViewport_FollowsTheCornersAsTheMainCameraSeesThem ()
	{
		var main = MainCamera(-10);
		var ui = Add<Camera>("UI");
		var viewport = Add<UIViewport>("UI");
		viewport.topLeft = Place("TopLeft", main.ScreenToWorldPoint(new Vector3(100, 600, 10)));
		viewport.bottomRight = Place("BottomRight", main.ScreenToWorldPoint(new Vector3(500, 200, 10)));
		Frames(1);
		var seen = new[] { ui.rect.x, ui.rect.y, ui.rect.width, ui.rect.height, ui.orthographicSize };
		// Corners at screen (100, 600) and (500, 200) give x 100 / 1000 = 0.1, y 200 / 800 = 0.25,
		// width 400 / 1000 = 0.4 and height 400 / 800 = 0.5.
		Assert.Equal(new[] { 0.1, 0.25, 0.4, 0.5, 0.5 }, seen.Select(v => Math.Round(v, 4)));
		viewport.bottomRight = null;
		ui.rect = new Rect(0, 0, 1, 1);
		Frames(1);
		Assert.Equal(new Rect(0, 0, 1, 1), ui.rect);
	}

	[Fact]
	public void ViewerCam_LeftDragTurnsThePivotWithinItsLimits ()
	{
		var viewer = Viewer();
		Input.buttons[0] = true;
		Input.axes["Mouse X"] = 1;
		Input.axes["Mouse Y"] = 1;
		var headings = new float[7];
		for (int i = 0; i < 7; i++) {
			Frames(1);
			headings[i] = viewer.transform.eulerAngles.y;
		}
		// Mouse X 1 adds 5 a frame until the limit of 15 is reached; Mouse Y 1 leaves the pitch at
		// 330, that is -30.
		Assert.Equal(new float[] { 5, 10, 15, 15, 15, 15, 15 }, headings);
		Assert.Equal(330, viewer.transform.eulerAngles.x);
		viewer.MaxHeadRot = 0;
		viewer.MinPitchRot = viewer.MaxPitchRot = 0;
		Input.axes["Mouse Y"] = -1;
		Frames(2);
		// After the limits change, the expected heading still rises by 5 a frame, from 15 to 25.
		Assert.Equal(25, viewer.transform.eulerAngles.y);
		Assert.Equal(330, viewer.transform.eulerAngles.x);
	}

	[Fact]
	public void ViewerCam_RightDragLowersThePivot_TheWheelZooms_DebugPrints ()
	{
		var viewer = Viewer();
		viewer.debug = true;
		var log = new StringWriter();
		Console.SetOut(log);
		Input.buttons[1] = true;
		Input.axes["Mouse Y"] = 1;
		Frames(5);
		// Five frames of Mouse Y reach the height limit of -2; two wheel frames then move the
		// camera from z -10 to -7.
		Assert.Equal(-2, viewer.transform.position.y);
		Input.buttons[1] = false;
		Input.axes["Mouse ScrollWheel"] = 1;
		Frames(2);
		Assert.Equal(-7, Camera.main.transform.position.z, 3);
		Assert.Contains("loc/0/0/3/rot/0/0", log.ToString());
	}

	[Fact]
	public void Mozaic_CoversTheTargetScaledByItsDistance_OnlyWhenTheRayHitsIt ()
	{
		MainCamera(0);
		var mosaic = Add<mozaic>("Main Camera");
		mosaic.mosaicTarget = Add<Collider>("Face").gameObject;
		mosaic.mosaicTarget.transform.position = new Vector3(0, 0, 2.7f);
		mosaic.mosaicObject = new GameObject("Mosaic");
		var cover = mosaic.mosaicObject.transform;
		// From the camera at the origin, the ray meets the 0.5 sphere about z 2.7 at 2.2, and 1.1
		// / 2.2 = 0.5; with the face at z 5 the ray meets it at 4.5; the Other sphere about z 2 is
		// met first, at 1.5, and then the scale drops to zero.
		Frames(1);
		Assert.Equal(new Vector3(0, 0, 1), cover.position);
		Assert.Equal(0.5, cover.localScale.x, 3);
		mosaic.mosaicTarget.transform.position = new Vector3(0, 0, 5);
		Frames(1);
		Assert.Equal(1.1 / 4.5, cover.localScale.z, 3);
		Add<Collider>("Other").transform.position = new Vector3(0, 0, 2);
		Frames(1);
		Assert.Equal(new Vector3(0, 0, 0), cover.localScale);
	}
}
