using UnityEngine;

/// <summary>
/// This script will match the size and positioning of UI geometry to another game object.
/// This script must be placed on a camera that will be used for rendering the UI geometry.
/// </summary>

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Camera used to project the corner transforms into screen space. Defaults to the main camera.
	/// </summary>

	public UnityEngine.Camera sourceCamera;

	/// <summary>
	/// Source top left transform. If set, the script will use its position as the source for viewport adjusting.
	/// </summary>
	
	public UnityEngine.Transform topLeft;

	/// <summary>
	/// Source bottom right transform. If set, the script will use its position as the source for viewport adjusting.
	/// </summary>
	
	public UnityEngine.Transform bottomRight;
	
	/// <summary>
	/// Full viewport scale -- the orthographic size used when the viewport covers the full height of the screen.
	/// </summary>
	
	public float fullSize = 1f;

	// Cached camera
	UnityEngine.Camera mCam;

	/// <summary>
	/// Cache the camera and pick a source camera on start.
	/// </summary>

	void Start ()
	{
		mCam = camera;

		// This fallback applies only when no source camera is assigned in the inspector.
		if (sourceCamera == null) sourceCamera = UnityEngine.Camera.main;
	}

	/// <summary>
	/// Adjust the target viewport rectangle and scale values every frame, in case the source object moves.
	/// </summary>

	void LateUpdate ()
	{
		// Both corners are required. If either is missing, the camera rect and size are left
		// untouched.
		if (topLeft != null && bottomRight != null)
		{
			UnityEngine.Vector3 min = sourceCamera.WorldToScreenPoint(topLeft.position);
			UnityEngine.Vector3 max = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen y grows upward, so the bottom-right corner gives the rect's bottom. On a
			// 1000x800 screen, corners at (100,600) and (500,200) give (0.1, 0.25, 0.4, 0.5).
			UnityEngine.Rect rect = new UnityEngine.Rect(
				min.x / UnityEngine.Screen.width, max.y / UnityEngine.Screen.height,
				(max.x - min.x) / UnityEngine.Screen.width, (min.y - max.y) / UnityEngine.Screen.height);

			// The size scales with the share of screen height covered, so UI units keep their
			// on-screen size. For example, a height of 0.5 halves fullSize.
			float targetScale = fullSize * rect.height;

			// Values are assigned only when they change, rather than rewriting camera properties
			// every frame.
			if (rect != mCam.rect) mCam.rect = rect;

			if (mCam.orthographicSize != targetScale) mCam.orthographicSize = targetScale;
		}
	}
}
