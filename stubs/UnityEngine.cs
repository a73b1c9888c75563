// Stand-in for the Unity engine: only the members that the game's scripts call, kept in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// This stub only checks for null, while Unity's conversion is also false for destroyed
		/// objects.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		/// <summary>
		/// The body is empty here, while Unity keeps the object alive through scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Console.WriteLine(message);

		// No clock here: the method runs at once.
		public void Invoke(string methodName, float time) => GameObject.Call(this, methodName, null);
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		List<Component> components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
		}

		public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public void SetActive(bool value) => activeSelf = value;

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				Call(component, methodName, value);
			}
		}

		internal static void Call(Component target, string methodName, object value)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			// A missing method is skipped silently here, whereas Unity's SendMessage by default
			// logs an error when nothing receives it.
			method?.Invoke(target, value == null ? null : new[] { value });
		}
	}

	public class Transform
	{
		public Vector3 localScale = Vector3.one;
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
	}

	public static class PlayerPrefs
	{
		public static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.GetValueOrDefault(key);

		public static void SetInt(string key, int value) => values[key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName = "Menu";

		/// <summary>
		/// This stub only records and prints the name, while Unity would replace the scene's
		/// objects, which all stay here.
		/// </summary>
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Console.WriteLine("LoadLevel " + name);
		}

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit() => Console.WriteLine("Application.Quit");
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Input
	{
		// The key that the host pressed for the current frame.
		public static KeyCode pressed;

		public static bool GetKeyDown(KeyCode key) => key == pressed;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("PlayOneShot " + clip.name);
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Text : Component
	{
		public string text;
	}
}
