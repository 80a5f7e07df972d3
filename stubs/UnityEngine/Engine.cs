// Stand-in for the Unity engine: the player loop, input, time, physics and values, only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// The host's side: one call runs one frame; Clear starts a run afresh.
	public static class Player
	{
		static bool wasDown;
		static GameObject pressed;

		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds;
			// Real time is set equal to game time here, so it moves only by the seconds each frame
			// is given; in Unity it follows the wall clock.
			Time.realtimeSinceStartup = Time.time += seconds;
			foreach (var b in Behaviours())
				if (b != null && !b.started) {
					b.started = true;
					b.Send("Start");
				}
			Mouse();
			Each(b => b.Send("Update"));
			Each(b => b.Resume());
			Each(b => b.Send("LateUpdate"));
		}

		public static void Clear ()
		{
			foreach (var g in GameObject.all) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			GameObject.all.Clear();
			AudioSource.sounded.Clear();
			Input.axes.Clear();
			Input.buttons = new bool[3];
			Input.mousePosition = default;
			Time.time = Application.loadedLevel = 0;
			wasDown = false;
		}

		static MonoBehaviour[] Behaviours () => GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToArray();

		static void Each (Action<MonoBehaviour> act)
		{
			foreach (var b in Behaviours()) if (b != null && b.started) act(b);
		}

		// Enter and exit as the mouse comes onto or leaves a GUITexture's pixelInset, down over it, up to the pressed one.
		static void Mouse ()
		{
			bool down = Input.GetMouseButton(0), click = down && !wasDown;
			if (click) pressed = null;
			foreach (var g in GameObject.all.ToArray()) {
				var t = g.guiTexture;
				if (t == null) continue;
				bool over = t.pixelInset.Contains(Input.mousePosition);
				if (over != t.over) g.SendMessage((t.over = over) ? "OnMouseEnter" : "OnMouseExit");
				if (over && click) {
					pressed = g;
					g.SendMessage("OnMouseDown");
				}
			}
			if (wasDown && !down && pressed != null) pressed.SendMessage("OnMouseUp");
			wasDown = down;
		}
	}

	public static class Time
	{
		public static float deltaTime, time, realtimeSinceStartup;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size in this stub; Unity reports the size of the actual screen or window.
		/// </summary>
		public static int width = 1000, height = 800;
	}

	// The host sets the mouse, its buttons and the named axes.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool[] buttons = new bool[3];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetMouseButton (int button) => buttons[button];
		/// <summary>
		/// An axis name with no entry gives 0 in this stub, where Unity throws for an axis that is
		/// not set up.
		/// </summary>
		public static float GetAxis (string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Application
	{
		public static int loadedLevel;

		// Ends the scene; the host then lays out the level.
		public static void LoadLevel (int level)
		{
			foreach (var g in GameObject.all.ToArray()) if (!g.kept) Object.Destroy(g);
			loadedLevel = level;
		}
	}

	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			foreach (var g in GameObject.all) {
				var c = g.GetComponent<Collider>();
				if (c == null) continue;
				var o = g.transform.position - ray.origin;
				float b = Vector3.Dot(o, ray.direction), q = c.radius * c.radius - Vector3.Dot(o, o) + b * b, d = b - MathF.Sqrt(q);
				if (q >= 0 && d >= 0 && d <= maxDistance && (hit.collider == null || d < hit.distance)) hit = new RaycastHit(c, d);
			}
			return hit.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range (int min, int max) => random.Next(min, max);
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
		public static float Clamp01 (float value) => Math.Clamp(value, 0, 1);
	}

	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator * (Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public record struct Rect (float x, float y, float width, float height)
	{
		public bool Contains (Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public record struct Color (float r, float g, float b, float a)
	{
		public static Color black => new Color(0, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
	}

	public record struct Ray (Vector3 origin, Vector3 direction);
	public record struct RaycastHit (Collider collider, float distance);

	public class ExecuteInEditMode : Attribute { }
	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }
}
