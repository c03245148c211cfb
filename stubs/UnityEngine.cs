// Stand-in of the Unity engine, which is the game's host and can't run here: only the members the
// game's scripts call, plus PlayerLoop, the stand-in's own way to run frames as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Here only null reads as false, while Unity's operator also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool (Object exists) { return exists != null; }

		public static Object FindObjectOfType (Type type) {
			return Live ().FirstOrDefault (type.IsInstanceOfType);
		}

		public static T[] FindObjectsOfType<T> () { return Live ().OfType<T> ().ToArray (); }

		static IEnumerable<Component> Live () {
			return GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.components);
		}

		// Clones the object with its components; fields that point at the original or its components
		// point at the clone's. An inactive original stands for a prefab: the clone goes live.
		public static Object Instantiate (Object original) {
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject { name = source.name + "(Clone)" };
			clone.SetActive (false);
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			Dictionary<object, object> map = new Dictionary<object, object> { [source] = clone, [source.transform] = clone.transform };
			foreach (Component c in source.components) {
				Component copy = (Component)Activator.CreateInstance (c.GetType ());
				copy.gameObject = clone;
				clone.components.Add (copy);
				map[c] = copy;
			}
			foreach (Component c in source.components)
				for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized) {
							object value = f.GetValue (c);
							f.SetValue (map[c], value != null && map.TryGetValue (value, out object mapped) ? mapped : value);
						}
			clone.SetActive (true);
			return clone;
		}

		public static void DontDestroyOnLoad (Object target) { }	// no scene loads here
	}

	public class GameObject : Object {
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal bool activeSelf = true;
		public Transform transform { get; }

		/// <summary>
		/// An unnamed object keeps a null name here; Unity names it "New Game Object".
		/// </summary>
		public GameObject () {
			transform = new Transform { gameObject = this };
			scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			SetActive (activeSelf);
			return component;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		// Awake runs once, when the object is active, on each of its scripts.
		public void SetActive (bool value) {
			activeSelf = value;
			if (activeSelf)
				foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().Where (s => !s.awoken).ToList ()) {
					script.awoken = true;
					script.Send ("Awake");
				}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		/// <summary>
		/// This is a plain field, so setting it calls no OnEnable or OnDisable, as Unity's property
		/// does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		[NonSerialized] internal bool awoken, started;

		internal void Send (string message) {
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke (this, null);
		}

		public void StartCoroutine (IEnumerator routine) { PlayerLoop.Resume (routine); }

		public static void print (object message) { Debug.Log (message); }
	}

	public class Rigidbody : Component { }

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion { facing = Vector3.forward };

		public Vector3 forward {
			get { return rotation.facing; }
			set { rotation.facing = value.normalized; }
		}

		public void LookAt (Vector3 worldPosition) { forward = worldPosition - position; }

		public void Translate (Vector3 translation) {
			Vector3 right = Vector3.Cross (Vector3.up, forward).normalized;
			position += right * translation.x + Vector3.Cross (forward, right) * translation.y + forward * translation.z;
		}
	}

	// Holds only the facing direction.
	public struct Quaternion {
		internal Vector3 facing;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public Vector3 normalized { get { return magnitude > 1e-5f ? this * (1 / magnitude) : new Vector3 (); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp (t, 0, 1); }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

		public override string ToString () { return $"({x:F1}, {y:F1}, {z:F1})"; }
	}

	public static class Time {
		/// <summary>
		/// Unity's deltaTime changes from frame to frame; here every frame is 0.02 s, so 50 frames
		/// make one second.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }	// the fixed step
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();
		/// <summary>
		/// Values live in memory only, while Unity keeps them between runs; a missing key gives 0
		/// in both.
		/// </summary>
		public static int GetInt (string key) { return ints.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
	}

	public static class Application {
		public static void OpenURL (string url) { Debug.Log ("OpenURL " + url); }	// no browser here
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Field)]
	public class SpaceAttribute : Attribute {
		public SpaceAttribute (float height) { }
	}

	// The stand-in's own: each frame runs, on enabled scripts of active objects, Start once, then
	// FixedUpdate, the coroutines that are due, and LateUpdate, one fixed step of game time apart.
	public static class PlayerLoop {
		static float time;
		static List<(IEnumerator routine, float due)> waiting = new List<(IEnumerator, float)> ();

		public static void RunFrames (int frames) {
			for (int i = 0; i < frames; i++) {
				time += Time.deltaTime;
				// No Update is ever sent, while Unity calls it each frame before coroutines and
				// LateUpdate.
				List<MonoBehaviour> scripts = Object.FindObjectsOfType<MonoBehaviour> ().Where (s => s.enabled).ToList ();
				foreach (MonoBehaviour script in scripts.Where (s => !s.started)) {
					script.started = true;
					script.Send ("Start");
				}
				scripts.ForEach (s => s.Send ("FixedUpdate"));
				foreach ((IEnumerator routine, float due) wait in waiting.Where (w => w.due <= time).ToList ()) {
					waiting.Remove (wait);
					Resume (wait.routine);
				}
				scripts.ForEach (s => s.Send ("LateUpdate"));
			}
		}

		// Drops every object and coroutine, as loading a new scene would.
		public static void UnloadScene () {
			GameObject.scene.Clear ();
			waiting.Clear ();
		}

		internal static void Resume (IEnumerator routine) {
			if (routine.MoveNext ())
				waiting.Add ((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}
}

namespace UnityEngine.UI {
	public class Slider : MonoBehaviour {
		/// <summary>
		/// A plain field: unlike Unity's Slider, setting it doesn't clamp to a range or raise
		/// onValueChanged.
		/// </summary>
		public float value;
	}
}

namespace UnityEngine.EventSystems {
	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}

	public class PointerEventData { }
}
