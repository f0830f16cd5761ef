// Stand-in for the Unity engine (UnityEngine), continued: the components, the static services and the
// maths that the game's scripts use. Physics queries, rendering and the GUI do nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		/// <summary>
		/// Unlike Unity, position and rotation are plain fields, so moving or turning a parent does
		/// not carry its children.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler (value.x, value.y, value.z); } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public void Rotate (float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler (x, y, z);
		}

		public void Rotate (Vector3 eulers)
		{
			Rotate (eulers.x, eulers.y, eulers.z);
		}

		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			// About the world's axes: the scripts pass only Space.World.
			rotation = Quaternion.Euler (eulers.x, eulers.y, eulers.z) * rotation;
		}

		public void LookAt (Vector3 worldPosition, Vector3 worldUp)
		{
			// worldUp is ignored and the rotation never rolls, where Unity turns the up axis
			// toward worldUp.
			Vector3 f = (worldPosition - position).normalized;
			rotation = Quaternion.Euler (-Mathf.Asin (f.y) * Mathf.Rad2Deg, Mathf.Atan2 (f.x, f.z) * Mathf.Rad2Deg, 0);
		}

		public void LookAt (Transform target)
		{
			LookAt (target.position, Vector3.up);
		}
	}

	public enum Space { World = 0 }

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public enum ForceMode { Force = 0, Acceleration = 5 }

	public class Rigidbody : Component
	{
		public Vector3 velocity, centerOfMass;
		public bool useGravity = true;
		public float drag;
		public RigidbodyConstraints constraints;

		public void AddForce (Vector3 force, ForceMode mode)
		{
			// The mode is ignored and there is no mass: every force adds force times deltaTime to
			// velocity, as Unity's Acceleration mode does.
			velocity += force * Time.deltaTime;
		}

		internal void Move (float dt)
		{
			// Unlike Unity, Move never applies gravity, whatever useGravity says, and nothing
			// collides; drag scales velocity by 1 - drag * dt, floored at 0.
			if (constraints == RigidbodyConstraints.FreezeAll)
				return;
			velocity = velocity * Mathf.Clamp01 (1 - drag * dt);
			transform.position += velocity * dt;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>
	/// Remembers the clip that plays and the one queued after it; a disabled Animation plays nothing.
	/// </summary>
	public class Animation : Behaviour
	{
		public string clip, queued;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		public void CrossFade (string animation, float fadeLength = 0.3f)
		{
			if (enabled) {
				clip = animation;
				queued = null;
			}
		}

		public void PlayQueued (string animation)
		{
			if (enabled)
				queued = animation;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop, isPlaying;

		public void Play ()
		{
			isPlaying = true;
			// A null clip throws here, where Unity plays nothing.
			Debug.Log ("sound: " + gameObject.name + " plays " + clip.name + (loop ? " (loop)" : ""));
		}

		public void Stop ()
		{
			isPlaying = false;
			Debug.Log ("sound: " + gameObject.name + " stops");
		}

		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("sound: " + gameObject.name + " plays " + clip.name + " once");
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Collider : Behaviour
	{
	}

	public class CharacterController : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// targetTexture starts as a new RenderTexture, where Unity's is null until one is
		/// assigned.
		/// </summary>
		public RenderTexture targetTexture = new RenderTexture ();
	}

	public class Texture : Object
	{
	}

	/// <summary>
	/// Remembers the material last drawn into it.
	/// </summary>
	public class RenderTexture : Texture
	{
		public Material material;
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Behaviour
	{
		public Material material = new Material ();
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public static class Graphics
	{
		public static void Blit (RenderTexture source, RenderTexture dest, Material mat)
		{
			// No pixels are copied, unlike Unity: Blit only records the material.
			dest.material = mat;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1;
	}

	/// <summary>
	/// The host sets acceleration, touching (mouse button 0), buttons and axes.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration;
		public static bool touching;
		public static HashSet<string> buttons = new HashSet<string> ();
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();
		static bool touched, down, up;

		internal static void NextFrame ()
		{
			down = touching && !touched;
			up = touched && !touching;
			touched = touching;
		}

		internal static void Clear ()
		{
			acceleration = Vector3.zero;
			touching = touched = down = up = false;
			buttons.Clear ();
			axes.Clear ();
		}

		/// <summary>
		/// The button index is ignored: every button reports the host's touch.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return down; }
		public static bool GetMouseButtonUp (int button) { return up; }
		public static bool GetButton (string buttonName) { return buttons.Contains (buttonName); }

		public static float GetAxis (string axisName)
		{
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}
	}

	/// <summary>
	/// Kept for the life of the process.
	/// </summary>
	public static class PlayerPrefs
	{
		public static SortedDictionary<string, int> values = new SortedDictionary<string, int> ();

		public static int GetInt (string key)
		{
			int value;
			return values.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) { values [key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey (key); }
	}

	public static class Application
	{
		/// <summary>
		/// The scenes that LoadLevel builds, filled by the host.
		/// </summary>
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static string loadedLevelName;

		public static void LoadLevel (string name)
		{
			if (!scenes.ContainsKey (name)) {
				Debug.Log ("Level '" + name + "' couldn't be loaded");
				return;
			}
			Debug.Log ("load " + name);
			loadedLevelName = name;
			Engine.Load (scenes [name]);
		}

		public static void Quit () { Debug.Log ("quit"); }
		public static void OpenURL (string url) { Debug.Log ("open " + url + " (not opened)"); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public enum AndroidActivityIndicatorStyle { Large = 0, Small = 2 }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator () { }
		public static void StopActivityIndicator () { }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);

		/// <summary>
		/// Always false, where Unity tests the ray against colliders.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, float distance) { return false; }
	}

	public static class Random
	{
	}

	public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
	public class ExecuteInEditMode : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }
	public class RangeAttribute : Attribute { public RangeAttribute (float min, float max) { } }

	public struct Matrix4x4
	{
		/// <summary>
		/// Returns a default value rather than the translation, rotation and scale matrix Unity
		/// builds.
		/// </summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s) { return new Matrix4x4 (); }
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f, Deg2Rad = 0.01745329f;
		public static float Floor (float f) { return (float)Math.Floor (f); }
		public static int FloorToInt (float f) { return (int)Math.Floor (f); }
		public static float Clamp01 (float value) { return Math.Max (0, Math.Min (1, value)); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }
		public static float Asin (float f) { return (float)Math.Asin (f); }
		public static float Atan2 (float y, float x) { return (float)Math.Atan2 (y, x); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (); } }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (); } }
		public static Vector3 up { get { return new Vector3 (0, 1); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 0 ? this / magnitude : zero; } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01 (t); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	/// <summary>
	/// Rotations in Unity's order: z first, then x, then y.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			Func<float, float> s = a => (float)Math.Sin (a * Mathf.Deg2Rad / 2), c = a => (float)Math.Cos (a * Mathf.Deg2Rad / 2);
			return new Quaternion (0, s (y), 0, c (y)) * new Quaternion (s (x), 0, 0, c (x)) * new Quaternion (0, 0, s (z), c (z));
		}

		public Vector3 eulerAngles {
			get {
				Func<double, float> deg = r => (float)((r * Mathf.Rad2Deg + 360) % 360);
				return new Vector3 (deg (Math.Asin (Math.Max (-1, Math.Min (1, 2 * (w * x - y * z))))),
					deg (Math.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
					deg (Math.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
			}
			set { this = Euler (value.x, value.y, value.z); }
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}
}
