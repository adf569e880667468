// Stand-in for the Unity engine: the members the game's scripts call, and Engine, the player's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class SerializeField : Attribute { }

	public class MultilineAttribute : Attribute { public MultilineAttribute (int lines) { } }

	public class Object {
		public string name;

		public static implicit operator bool (Object obj) => obj != null;

		public static T FindObjectOfType<T> () where T : Object =>
			GameObject.all.Where (g => g.activeSelf).Select (g => g.GetComponent<T> ()).FirstOrDefault (c => c != null);
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new ();
		internal List<Component> components = new ();
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public void SetActive (bool value) {
			if (activeSelf == value) return;
			activeSelf = value;
			// Only a change to active sends OnEnable here, and deactivating sends nothing, whereas
			// Unity also calls OnDisable when an object is deactivated.
			if (value) SendMessage ("OnEnable");
		}

		/// <summary>
		/// No Awake or OnEnable runs when a component is added here, unlike Unity, which calls both
		/// at once on an active object.
		/// </summary>
		public T AddComponent<T> () where T : Component, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public void SendMessage (string methodName, params object[] value) {
			foreach (var component in components.ToList ()) Engine.Call (component, methodName, value);
		}

		public static GameObject FindGameObjectWithTag (string tag) => FindGameObjectsWithTag (tag).FirstOrDefault ();

		public static GameObject[] FindGameObjectsWithTag (string tag) => all.Where (g => g.activeSelf && g.tag == tag).ToArray ();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public bool enabled = true;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;

		/// <summary>
		/// Only the yaw is turned toward the point and the pitch is kept, whereas Unity's LookAt
		/// also tilts up or down to face it.
		/// </summary>
		public void LookAt (Vector3 point) =>
			eulerAngles = new Vector3 (eulerAngles.x, MathF.Atan2 (point.x - position.x, point.z - position.z) * 180 / MathF.PI, eulerAngles.z);
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke (string methodName, float time) => Engine.Schedule (this, time, () => Engine.Call (this, methodName), false);

		public void StartCoroutine (IEnumerator routine) => Step (routine, null);

		public void StopAllCoroutines () => Engine.timers.RemoveAll (t => t.owner == this && t.routine);

		void Step (IEnumerator routine, Action done) {
			if (!routine.MoveNext ()) {
				done?.Invoke ();
				return;
			}
			Action next = () => Step (routine, done);
			if (routine.Current is IEnumerator nested) Step (nested, next);
			else Engine.Schedule (this, (routine.Current as WaitForSeconds)?.seconds ?? 0, next, true);
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class Engine {
		const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
		internal static List<(MonoBehaviour owner, double due, Action act, bool routine)> timers = new ();
		static double now;

		// Runs that many seconds of frames at 0.02 s each, on scaled time.
		public static void Run (float seconds) {
			for (int frame = (int)MathF.Round (seconds / 0.02f); frame > 0; frame--) {
				Time.deltaTime = 0.02f * Time.timeScale;
				now += 0.02 * Time.timeScale;
				foreach (var behaviour in GameObject.all.SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ()) {
					if (!behaviour.gameObject.activeSelf) continue;
					if (!behaviour.started) {
						behaviour.started = true;
						Call (behaviour, "Start");
					}
					Call (behaviour, "Update");
				}
				foreach (var timer in timers.Where (t => t.due <= now + 0.0001).ToList ())
					if (timers.Remove (timer)) timer.act ();
			}
		}

		public static void Unload () {
			GameObject.all.Clear ();
			timers.Clear ();
			now = 0;
			Time.timeScale = 1;
		}

		public static void SetField (Component component, string fieldName, object value) =>
			component.GetType ().GetField (fieldName, Members).SetValue (component, value);

		internal static void Schedule (MonoBehaviour owner, float delay, Action act, bool routine) => timers.Add ((owner, now + delay, act, routine));

		internal static void Call (object target, string methodName, params object[] args) {
			for (var type = target.GetType (); type != null; type = type.BaseType)
				if (type.GetMethod (methodName, Members) is MethodInfo method) {
					method.Invoke (target, args);
					return;
				}
		}
	}

	public record struct Vector3 (float x, float y, float z) {
		public static float Distance (Vector3 a, Vector3 b) =>
			MathF.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta) return target;
			float part = maxDistanceDelta / distance;
			return new Vector3 (current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part, current.z + (target.z - current.z) * part);
		}

		public override string ToString () => $"({x}, {y}, {z})";
	}

	public class Collider : Component { }

	public class MeshRenderer : Component { }

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;

		public void Play () {
			// Prints the clip's name instead of playing audio, and prints nothing when muted.
			if (!mute) Console.WriteLine ("Sound: " + clip?.name);
		}
	}

	public class ParticleSystem : Component { public float startSize; }

	public class Animator : Component {
		readonly Dictionary<string, int> integers = new ();
		public void SetInteger (string name, int value) => integers [name] = value;
		public int GetInteger (string name) => integers.GetValueOrDefault (name);
	}

	public static class Application {
		public static void OpenURL (string url) => Console.WriteLine ("Open URL: " + url);
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Kept in memory for the process and never written to disk, unlike Unity, which saves
		/// player preferences between runs.
		/// </summary>
		static readonly Dictionary<string, int> ints = new ();
		public static int GetInt (string key, int defaultValue) => ints.GetValueOrDefault (key, defaultValue);
		public static void SetInt (string key, int value) => ints [key] = value;
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}

	public class Button : Component { }

	public class Text : Component {
		public string text;
	}
}
