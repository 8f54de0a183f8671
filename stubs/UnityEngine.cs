// Stand-in for the Unity engine, the host: only the members the menu calls, and Engine, the part of
// the engine that the host drives (the scene, OnEnable, Start, and time for Invoke and coroutines).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object {
		/// <summary>
		/// The first component of type T on an active object of the scene.
		/// </summary>
		public static T FindObjectOfType<T> () where T : Object
		{
			return Engine.ActiveComponents ().OfType<T> ().FirstOrDefault ();
		}

		public static implicit operator bool (Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object {
		public string name, tag;
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		public bool activeSelf { get; private set; } = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.Objects.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Adds a component; its OnEnable runs when the object is active.
		/// </summary>
		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (activeSelf && component is MonoBehaviour behaviour)
				behaviour.Call ("OnEnable");
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		/// <summary>
		/// The first T on this object, else on its children, depth first.
		/// </summary>
		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			for (int i = 0; found == null && i < transform.children.Count; i++)
				found = transform.children[i].GetComponentInChildren<T> ();
			return found;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition, localScale = Vector3.one;
		internal List<Transform> children = new List<Transform> ();

		public void SetParent (Transform parent)
		{
			parent.children.Add (this);
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Calls a method of this behaviour by name, private ones too, as Unity does.
		/// </summary>
		internal void Call (string methodName)
		{
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Wait (time, () => Call (methodName));
		}

		/// <summary>
		/// Runs the routine up to its first yield; it resumes once a WaitForSeconds has passed.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			if (routine.MoveNext ())
				Engine.Wait ((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine (routine));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3 {
		public float x, y, z;
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator * (Vector3 v, float f)
		{
			return new Vector3 (v.x * f, v.y * f, v.z * f);
		}
	}

	public class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class TextMesh : Component {
	}

	/// <summary>
	/// Player preferences, kept in memory.
	/// </summary>
	public class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			return ints.GetValueOrDefault (key, defaultValue);
		}

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}
	}

	/// <summary>
	/// The engine's own part, which the host drives: the scene's objects and the time that passes.
	/// </summary>
	public static class Engine {
		internal static List<GameObject> Objects = new List<GameObject> ();
		static List<(float due, Action action)> waits = new List<(float, Action)> ();
		static float time;

		/// <summary>
		/// Begins a fresh scene, with no objects and no waits, at time 0.
		/// </summary>
		public static void NewScene ()
		{
			Objects.Clear ();
			waits.Clear ();
			time = 0;
		}

		internal static IEnumerable<Component> ActiveComponents ()
		{
			return Objects.Where (o => o.activeSelf).SelectMany (o => o.components);
		}

		internal static void Wait (float delay, Action action)
		{
			float due = time + delay;
			waits.Insert (waits.FindLastIndex (w => w.due <= due) + 1, (due, action));
		}

		/// <summary>
		/// Lets time pass: first Start runs on each active behaviour not yet started, then each
		/// Invoke and coroutine wait that falls due, in order.
		/// </summary>
		public static void Advance (float seconds)
		{
			foreach (MonoBehaviour behaviour in ActiveComponents ().OfType<MonoBehaviour> ().ToList ()) {
				if (!behaviour.started) {
					behaviour.started = true;
					behaviour.Call ("Start");
				}
			}
			float end = time + seconds;
			while (waits.Count > 0 && waits[0].due <= end) {
				(float due, Action action) = waits[0];
				waits.RemoveAt (0);
				time = due;
				action ();
			}
			time = end;
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour {
	}
}
