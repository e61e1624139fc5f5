// Stand-in for the Unity engine, not Unity rebuilt: only the members that the scripts in src/ call,
// plus the host's side that Unity would play (a scene of objects, held keys, a frame loop), so that
// the example and the tests can drive the scripts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string name { get { return gameObject.name; } }

		public string tag { get { return gameObject.tag; } }
	}

	public class MonoBehaviour : Component
	{
	}

	public class Collider : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		public Vector3 forward = new Vector3 (0f, 0f, 1f);

		// Turns forward toward the target; there are no parents, so local is world.
		public void LookAt (Transform target)
		{
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			float length = (float) Math.Sqrt (x * x + y * y + z * z);
			if (length > 0f) {
				forward = new Vector3 (x / length, y / length, z / length);
			}
		}
	}

	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		internal HashSet<Component> started = new HashSet<Component> ();

		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		// Finds active objects only, as Unity does.
		public static GameObject Find (string name)
		{
			return scene.Find (o => o.activeSelf && o.name == name);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T) components.Find (c => c is T);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// Calls the method on every component that has it, private ones too, as Unity does.
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component c in components.ToArray ()) {
				Call (c, methodName, value);
			}
		}

		internal static void Call (Component c, string methodName, object value = null)
		{
			MethodInfo method = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) {
				method.Invoke (c, method.GetParameters ().Length == 0 ? null : new object [] { value });
			}
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// Filled by the host.
		public static HashSet<KeyCode> heldKeys = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key)
		{
			return heldKeys.Contains (key);
		}
	}

	public class AsyncOperation
	{
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName = "";
		// Kept for the host to read.
		public static string openedURL;
		public static bool quitRequested;

		// Loading a level empties the scene.
		public static void LoadLevel (int index)
		{
			Console.WriteLine ("Application.LoadLevel (" + index + ")");
			loadedLevel = index;
			GameObject.scene.Clear ();
		}

		public static void LoadLevel (string name)
		{
			Console.WriteLine ("Application.LoadLevel (\"" + name + "\")");
			loadedLevelName = name;
			GameObject.scene.Clear ();
		}

		public static AsyncOperation LoadLevelAsync (string name)
		{
			LoadLevel (name);
			return new AsyncOperation ();
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("Application.OpenURL (" + url + ")");
			openedURL = url;
		}

		public static void Quit ()
		{
			Console.WriteLine ("Application.Quit ()");
			quitRequested = true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static bool HasKey (string key)
		{
			return ints.ContainsKey (key);
		}

		public static int GetInt (string key)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	// The host's side: clears the scene and runs frames.
	public static class Host
	{
		public static void Reset ()
		{
			GameObject.scene.Clear ();
			PlayerPrefs.DeleteAll ();
			Input.heldKeys.Clear ();
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Application.openedURL = null;
			Application.quitRequested = false;
		}

		// Runs frames for the given time at a fixed step of 1/64 s. Each active object's behaviours
		// get Start once, then Update every frame.
		public static void Run (float seconds)
		{
			Time.deltaTime = 1f / 64f;
			for (int frame = (int) Math.Round (seconds * 64f); frame > 0; frame--) {
				foreach (GameObject o in GameObject.scene.ToArray ()) {
					foreach (Component c in o.components.ToArray ()) {
						if (!o.activeSelf || !GameObject.scene.Contains (o) || !(c is MonoBehaviour)) {
							continue;
						}
						if (o.started.Add (c)) {
							GameObject.Call (c, "Start");
						}
						GameObject.Call (c, "Update");
					}
				}
			}
		}
	}
}
