// Stand-in for the Unity engine (UnityEngine), which cannot run here. It holds only what the game's
// scripts call, doing the engine's plain work: objects, components, messages, Invoke, coroutines,
// time, input, PlayerPrefs and scene loading. Rendering, GUI and physics queries do nothing. The
// host (example/) drives it through Engine, Input's fields and Application.scenes.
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

		public static implicit operator bool (Object o)
		{
			Component c = o as Component;
			return (object)o != null && !o.destroyed && (c == null || !c.gameObject.destroyed);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied: a Component passed in throws InvalidCastException,
			// where Unity copies the component's whole object and returns the copied component.
			GameObject copy = Engine.Clone ((GameObject)original);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake (copy);
			return copy;
		}

		public static void Destroy (Object obj, float t = 0)
		{
			Action destroy = () => {
				obj.destroyed = true;
				Component c = obj as Component;
				if (c != null)
					c.gameObject.components.Remove (c);
				GameObject go = obj as GameObject;
				if (go != null) {
					go.transform.parent = null;
					Engine.Drop (go);
				}
			};
			// Destruction happens at once when t is 0, where Unity waits for the end of the frame,
			// and no OnDisable or OnDestroy is called.
			if (t > 0)
				Engine.Later (t, null, destroy);
			else
				destroy ();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component
		{
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (string className)
		{
			return AddComponent (AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetTypes ()).First (t => t.Name == className));
		}

		Component AddComponent (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (!Engine.loading && activeInHierarchy)
				Engine.Wake (c);
			return c;
		}

		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was != activeInHierarchy)
				Engine.Activate (this, value);
		}

		public void SendMessage (string methodName)
		{
			// A message that nothing answers passes silently, where Unity logs an error by
			// default.
			foreach (Component c in components.ToArray ())
				Engine.Call (c, methodName);
		}

		public static GameObject Find (string name)
		{
			// Names are compared whole; Unity also takes a path such as parent/child.
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}

		internal Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled {
			get { return on; }
			set {
				if (value == on)
					return;
				on = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b != null && b.awoken && gameObject.activeInHierarchy)
					Engine.Call (b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time)
		{
			Engine.Later (time, this, () => Engine.Call (this, methodName));
		}

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			// Resume runs the first step now; later steps run through Engine timers, which stop
			// only if the owner is destroyed, so unlike Unity a coroutine goes on while its object
			// is inactive.
			Engine.Resume (this, routine);
			return new Coroutine ();
		}
	}

	public class Coroutine
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The host's hooks: the objects of the loaded scene, the frame loop and contacts.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		internal static bool loading;
		static int frame;
		static List<Tuple<float, int, MonoBehaviour, Action>> timers = new List<Tuple<float, int, MonoBehaviour, Action>> ();

		/// <summary>
		/// Runs one frame of dt unscaled seconds, in the engine's order of messages.
		/// </summary>
		public static void Step (float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.NextFrame ();
			foreach (MonoBehaviour b in Live ().Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			if (Time.timeScale > 0) {
				// FixedUpdate runs once per frame with the frame's deltaTime, where Unity runs it
				// at its own fixed step, zero or more times a frame.
				CallAll ("FixedUpdate");
				foreach (Rigidbody body in objects.ToArray ().Where (o => o.activeInHierarchy).Select (o => o.GetComponent<Rigidbody> ()).Where (r => r))
					body.Move (Time.deltaTime);
			}
			CallAll ("Update");
			foreach (var timer in timers.Where (t => t.Item1 <= Time.time && t.Item2 < frame).ToArray ()) {
				timers.Remove (timer);
				if (timer.Item3 == null || timer.Item3)
					timer.Item4 ();
			}
			CallAll ("LateUpdate");
			CallAll ("OnGUI");
			foreach (MonoBehaviour b in Live ().Where (b => b.GetComponent<Camera> ()))
				Call (b, "OnRenderImage", new RenderTexture (), b.GetComponent<Camera> ().targetTexture);
		}

		/// <summary>
		/// other touches obj: obj's scripts get OnTriggerEnter and OnCollisionEnter.
		/// </summary>
		public static void Contact (GameObject obj, GameObject other)
		{
			// Only obj's scripts hear of the contact, and they get both messages; Unity tells both
			// objects, with trigger or collision messages as their colliders say.
			Collider collider = new Collider { gameObject = other };
			Collision collision = new Collision { gameObject = other };
			foreach (Component c in obj.components.ToArray ()) {
				Call (c, "OnTriggerEnter", collider);
				Call (c, "OnCollisionEnter", collision);
			}
		}

		/// <summary>
		/// A fresh process: no scene, no saved values, time at zero.
		/// </summary>
		public static void Reset ()
		{
			Load (() => timers.Clear ());
			PlayerPrefs.values.Clear ();
			Time.time = 0;
			Time.timeScale = 1;
			Input.Clear ();
		}

		static IEnumerable<MonoBehaviour> Live ()
		{
			return objects.ToArray ().Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ().ToArray ()).Where (b => b.enabled && b);
		}

		static void CallAll (string methodName)
		{
			foreach (MonoBehaviour b in Live ().Where (b => b.started))
				Call (b, methodName);
		}

		internal static void Call (Component c, string methodName, params object[] args)
		{
			MethodInfo method = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == methodName && m.GetParameters ().Length == args.Length);
			if (method == null || !c)
				return;
			try {
				object result = method.Invoke (c, args);
				if (result is IEnumerator)
					Resume ((MonoBehaviour)c, (IEnumerator)result);
			} catch (TargetInvocationException e) {
				// As the engine does, a script's exception is logged and the frame goes on.
				Debug.Log (e.InnerException.GetType ().Name + ": " + e.InnerException.Message + " in " + c.GetType ().Name + "." + methodName);
			}
		}

		internal static void Later (float time, MonoBehaviour owner, Action action)
		{
			timers.Add (Tuple.Create (Time.time + time, frame, owner, action));
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Later (wait == null ? 0 : wait.seconds, owner, () => Resume (owner, routine));
			}
		}

		internal static void Wake (Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.awoken)
				return;
			b.awoken = true;
			Call (b, "Awake");
			if (b.enabled)
				Call (b, "OnEnable");
		}

		internal static void Wake (GameObject go)
		{
			if (go.activeInHierarchy)
				Activate (go, true);
		}

		internal static void Activate (GameObject go, bool on)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour> ().ToArray ()) {
				if (on && !b.awoken)
					Wake (b);
				else if (b.awoken && b.enabled)
					Call (b, on ? "OnEnable" : "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					Activate (child.gameObject, on);
		}

		/// <summary>
		/// Copies an object with its children; references within the copied objects point at the copies.
		/// </summary>
		internal static GameObject Clone (GameObject original)
		{
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original, null, copies);
			foreach (Component part in copies.Values.OfType<Component> ())
				for (Type type = part.GetType (); type != typeof(Component); type = type.BaseType)
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object value = field.GetValue (part) as Object;
						if (value != null && copies.ContainsKey (value))
							field.SetValue (part, copies [value]);
					}
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject copy = new GameObject (original.name);
			copies [original] = copy;
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			copy.components.Clear ();
			foreach (Component c in original.components) {
				Component part = c.Copy ();
				copies [c] = part;
				part.gameObject = copy;
				copy.components.Add (part);
				MonoBehaviour b = part as MonoBehaviour;
				if (b != null)
					b.awoken = b.started = false;
			}
			copy.transform.children = new List<Transform> ();
			copy.transform.parent = parent;
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject, copy.transform, copies);
			return copy;
		}

		internal static void Drop (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Drop (child.gameObject);
		}

		/// <summary>
		/// Builds a scene while holding back Awake and OnEnable until all its objects stand.
		/// </summary>
		internal static void Load (Action build)
		{
			// Old objects are marked destroyed without OnDisable or OnDestroy, unlike Unity.
			objects.ForEach (o => o.destroyed = true);
			objects.Clear ();
			loading = true;
			build ();
			loading = false;
			foreach (GameObject go in objects.ToArray ().Where (o => o.transform.parent == null))
				Wake (go);
		}
	}
}
