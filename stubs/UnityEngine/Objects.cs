// Stand-in for the Unity engine: objects, components and behaviours, only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		static object Live (Object o) => (object)o == null || o.destroyed ? null : o;
		public static bool operator == (Object a, Object b) => Live(a) == Live(b);
		public static bool operator != (Object a, Object b) => !(a == b);

		/// <summary>
		/// Removal is immediate in this stub: the object leaves the scene and equals null at once,
		/// while Unity destroys it only after the current Update loop.
		/// </summary>
		public static void Destroy (Object o)
		{
			if (o is GameObject g) {
				foreach (var c in g.components.ToArray()) Destroy(c);
				GameObject.all.Remove(g);
			} else if (o is Component c) {
				c.gameObject.components.Remove(c);
				c.Send("OnDestroy");
			}
			o.destroyed = true;
		}

		public static void DontDestroyOnLoad (Object o) => ((o as GameObject) ?? ((Component)o).gameObject).kept = true;
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public string tag;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { name = name, gameObject = this };
			components.Add(c);
			c.Send("Awake");
			return c;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
		public Component GetComponent (string type) => components.Find(c => c.GetType().Name == type);
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public static GameObject Find (string name) => all.Find(g => g.name == name);
		/// <summary>
		/// A message that no component handles is passed over silently here, where Unity's
		/// SendMessage by default logs an error.
		/// </summary>
		internal void SendMessage (string message) => components.ToList().ForEach(c => c.Send(message));
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Camera camera => gameObject.GetComponent<Camera>();
		public Animation animation => gameObject.GetComponent<Animation>();

		// Messages are found by name, public or private, as Unity finds them.
		internal void Send (string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		List<IEnumerator> routines = new List<IEnumerator>();

		public void StartCoroutine (IEnumerator routine)
		{
			// The routine runs to its first yield at once, as in Unity; but Frame calls Resume
			// after Update, so a routine started during Update that yields null is advanced again
			// in the same frame, where Unity waits for the next one.
			if (routine.MoveNext()) routines.Add(routine);
		}

		internal void Resume ()
		{
			foreach (var r in routines.ToArray())
				if (!(r.Current is WaitForSeconds w && w.time > Time.time) && !r.MoveNext()) routines.Remove(r);
		}
	}

	public class WaitForSeconds
	{
		internal float time;
		public WaitForSeconds (float seconds) => time = Time.time + seconds;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Vector3 angles;

		// Degrees, kept in 0..360: y turns right, x pitches down. Roll (z) is kept but not applied.
		public Vector3 eulerAngles {
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		static float Wrap (float degrees) => (degrees % 360 + 360) % 360;

		internal Vector3 TransformDirection (Vector3 v)
		{
			float p = angles.x * MathF.PI / 180, h = angles.y * MathF.PI / 180;
			float y = v.y * MathF.Cos(p) - v.z * MathF.Sin(p), z = v.y * MathF.Sin(p) + v.z * MathF.Cos(p);
			return new Vector3(v.x * MathF.Cos(h) + z * MathF.Sin(h), y, z * MathF.Cos(h) - v.x * MathF.Sin(h));
		}

		public void LookAt (Transform target)
		{
			var d = target.position - position;
			eulerAngles = new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * (180 / MathF.PI);
		}

		public void Translate (float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));
	}

	// A pinhole camera at its transform, looking along its forward axis; z is the depth along that axis.
	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;
		public float fieldOfView = 60;

		public static Camera main => GameObject.all.Find(g => g.tag == "MainCamera")?.GetComponent<Camera>();
		float focal => Screen.height / 2f / MathF.Tan(fieldOfView * MathF.PI / 360);

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			var d = p - transform.position;
			float z = Vector3.Dot(d, transform.TransformDirection(new Vector3(0, 0, 1))), f = focal / z;
			return new Vector3(Screen.width / 2f + f * Vector3.Dot(d, transform.TransformDirection(new Vector3(1, 0, 0))),
				Screen.height / 2f + f * Vector3.Dot(d, transform.TransformDirection(new Vector3(0, 1, 0))), z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 s)
		{
			float f = s.z / focal;
			return transform.position + transform.TransformDirection(new Vector3((s.x - Screen.width / 2f) * f, (s.y - Screen.height / 2f) * f, s.z));
		}

		public Ray ScreenPointToRay (Vector3 s)
		{
			s.z = 1;
			var d = ScreenToWorldPoint(s) - transform.position;
			return new Ray(transform.position, d * (1 / MathF.Sqrt(Vector3.Dot(d, d))));
		}
	}

	// A sphere about its object's position.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Color color;
		internal bool over;
	}

	public class Animation : Component
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationState this[string name] => states.GetValueOrDefault(name);
		public void AddClip (string name) => states[name] = new AnimationState();
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class AudioClip : Object
	{
		public AudioClip (string name) => this.name = name;
	}

	// A stand-in speaker: it keeps the names of the clips it sounded, so a run can see them.
	public class AudioSource : Component
	{
		public static readonly List<string> sounded = new List<string>();
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			sounded.Add(clip.name);
		}

		public void Stop () => isPlaying = false;
		public void PlayOneShot (AudioClip c) => sounded.Add(c.name);
	}
}
