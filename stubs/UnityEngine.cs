// Stand-in for the Unity engine, which is not rebuilt here. It keeps the scene's objects, calls the
// scripts' messages (Awake, OnEnable, OnDisable, Start, Update, invoked methods, SendMessage), runs
// frames when the host calls SceneManager.Step, and keeps PlayerPrefs (in memory) and time. It
// draws nothing and simulates no physics: the host sends trigger entries itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// False for null and for a destroyed object, as the engine's own check.
		public static implicit operator bool (Object obj) {
			return obj is not null && !obj.destroyed;
		}

		// Runs OnDisable where the object was active; it and its children leave the scene.
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			var gameObject = obj as GameObject;
			if (gameObject is null) return;
			gameObject.SetActive (false);
			foreach (var g in gameObject.Tree ()) {
				g.destroyed = true;
				g.components.ForEach (c => c.destroyed = true);
				GameObject.all.Remove (g);
			}
			gameObject.transform.SetParent (null);
		}

		public override string ToString () {
			return name;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name = "GameObject") {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal List<GameObject> Tree () {
			var tree = new List<GameObject> { this };
			foreach (var child in transform.children) tree.AddRange (child.gameObject.Tree ());
			return tree;
		}

		internal List<MonoBehaviour> Scripts () {
			return components.OfType<MonoBehaviour> ().Where (s => s.enabled).ToList ();
		}

		public void SetActive (bool value) {
			var tree = Tree ();
			var before = tree.Select (g => g.activeInHierarchy).ToList ();
			activeSelf = value;
			for (int i = 0; i < tree.Count; i++) {
				if (tree[i].activeInHierarchy == before[i]) continue;
				foreach (var s in tree[i].Scripts ()) s.Call (value ? "OnEnable" : "OnDisable");
			}
		}

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this, name = name };
			components.Add (component);
			if (component is MonoBehaviour s) {
				s.Call ("Awake");
				if (activeInHierarchy) s.Call ("OnEnable");
			}
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return all.FirstOrDefault (g => g.tag == tag && g.activeInHierarchy);
		}

		// Calls the method on each script of an active object, with the argument where it takes one.
		public void SendMessage (string methodName, object value) {
			if (!activeInHierarchy) return;
			foreach (var s in Scripts ()) s.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		// Calls the method after that much game time, as counted by SceneManager.Step.
		public void Invoke (string methodName, float time) {
			SceneManagement.SceneManager.invokes.Add ((Time.time + time, this, methodName));
		}

		internal object Call (string methodName, object value = null) {
			var method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) return null;
			var args = method.GetParameters ().Length == 0 ? null : new[] { value };
			return method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Collider : Component {
	}

	public class Camera : Behaviour {
		public static Camera main {
			get { return GameObject.FindGameObjectWithTag ("MainCamera")?.GetComponent<Camera> (); }
		}
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal Transform parent;
		internal List<Transform> children = new List<Transform> ();

		public void SetParent (Transform p) {
			parent?.children.Remove (this);
			parent = p;
			p?.children.Add (this);
		}

		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}

		public void LookAt (Transform target) {
			rotation = Quaternion.LookRotation (target.position - position);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString () {
			return $"({x:F1}, {y:F1}, {z:F1})";
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}

		// Turns (0,0,1) toward the direction with world up (0,1,0): a pitch about x, then a yaw about y.
		public static Quaternion LookRotation (Vector3 d) {
			double yaw = Math.Atan2 (d.x, d.z) / 2, pitch = -Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) / 2;
			return new Quaternion ((float)(Math.Cos (yaw) * Math.Sin (pitch)), (float)(Math.Sin (yaw) * Math.Cos (pitch)),
				(float)(-Math.Sin (yaw) * Math.Sin (pitch)), (float)(Math.Cos (yaw) * Math.Cos (pitch)));
		}

		// v + w t + q x t, where t = 2 (q x v).
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3 (v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz,
				v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}

		public static bool HasKey (string key) {
			return ints.ContainsKey (key);
		}

		public static void DeleteAll () {
			ints.Clear ();
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Application {
		public static int loadedLevel { get; private set; }

		// Destroys every object of the current scene, then builds scene index with its builder.
		public static void LoadLevel (int index) {
			foreach (var g in GameObject.all.ToList ()) {
				if (g) Object.Destroy (g);
			}
			loadedLevel = index;
			SceneManagement.SceneManager.scenes[index] ();
		}
	}

	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) {
		}
	}

	public class WaitForEndOfFrame {
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		float fill = 1f;

		public float fillAmount {
			get { return fill; }
			set { fill = Math.Clamp (value, 0f, 1f); }
		}
	}

	public class Text : Behaviour {
	}
}

namespace UnityEngine.SceneManagement {
	// The engine's part that the host drives, not an engine API: the scene builders, by index,
	// and the frame loop.
	public static class SceneManager {
		public static List<Action> scenes = new List<Action> ();
		internal static List<(float time, MonoBehaviour script, string method)> invokes = new List<(float, MonoBehaviour, string)> ();
		static List<(MonoBehaviour script, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)> ();

		static bool Live (MonoBehaviour s) {
			return s && s.enabled && s.gameObject.activeInHierarchy;
		}

		// One frame: the Starts not yet run, the Updates, the Invokes due, then the coroutines,
		// which wait for the end of the frame.
		public static void Step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			var scripts = GameObject.all.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var s in scripts) {
				if (s.started || !Live (s)) continue;
				s.started = true;
				if (s.Call ("Start") is IEnumerator routine && routine.MoveNext ()) coroutines.Add ((s, routine));
			}
			foreach (var s in scripts) {
				if (s.started && Live (s)) s.Call ("Update");
			}
			foreach (var i in invokes.Where (i => i.time <= Time.time).OrderBy (i => i.time).ToList ()) {
				invokes.Remove (i);
				if (i.script) i.script.Call (i.method);
			}
			foreach (var c in coroutines.ToList ()) {
				if (!Live (c.script) || !c.routine.MoveNext ()) coroutines.Remove (c);
			}
		}
	}
}
