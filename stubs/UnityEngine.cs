// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI), which is a host program and is not rebuilt:
// only the members that the game's scripts call, and the few marked "for the example" that its host
// needs to play the engine's part. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component { }

	public class Camera : Component { }

	public class GameObject
	{
		static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; }
		public Transform transform;

		// For the example
		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			made[name] = this;
			transform = AddComponent<Transform>();
		}

		// The object last made under that name
		public static GameObject Find(string name)
		{
			GameObject found;
			made.TryGetValue(name, out found);
			return found;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			foreach (var component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		// For the example
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		// The point last looked at, for the example
		public Vector3 lookedAt;

		public void LookAt(Vector3 worldPosition)
		{
			lookedAt = worldPosition;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public class Renderer : Component
	{
		public bool enabled;
		public Material sharedMaterial;
	}

	public class Material
	{
		public string name;

		// For the example
		public Material(string name)
		{
			this.name = name;
		}
	}

	// Kept in memory for the run; nothing is written to disk.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int>();
		// For the example
		public static IEnumerable<KeyValuePair<string, int>> all { get { return prefs; } }

		public static int GetInt(string key)
		{
			int value;
			prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void Save() { }

		// For the tests
		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Application
	{
		// The level last asked for; the example's host loads it
		public static string loadedLevelName;
		// Set by Quit, for the example
		public static bool hasQuit;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}

		public static void Quit()
		{
			hasQuit = true;
		}
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		// The key down in this frame, set by the example
		public static KeyCode keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
