// Stand-in for the Unity engine: only the members that src/ and example/Player.cs call.
// What a player would see, or the engine would do, is printed as a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public void SetActive(bool value)
		{
			Console.WriteLine(name + (value ? " shown" : " hidden"));
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>()
		{
			return gameObject.components.OfType<T>().FirstOrDefault();
		}
	}

	public class Transform : Component
	{
		public readonly List<Transform> children = new List<Transform>();

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public class MonoBehaviour : Component
	{
		// Running coroutines, with the game time left before each resumes.
		readonly List<(IEnumerator routine, float left)> waiting = new List<(IEnumerator, float)>();

		public void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((routine, routine.Current is WaitForSeconds wait ? wait.seconds : 0));
		}

		// Lets seconds of real time pass, game time going at Time.timeScale speed.
		public void PassTime(float seconds)
		{
			var now = waiting.ToArray();
			waiting.Clear();
			foreach (var (routine, left) in now)
			{
				if (left > seconds * Time.timeScale)
					waiting.Add((routine, left - seconds * Time.timeScale));
				else
					Resume(routine);
			}
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		static float scale = 1;

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; Console.WriteLine("Time scale " + value); }
		}
	}

	public static class AudioListener
	{
		public static bool pause
		{
			set { Console.WriteLine(value ? "Audio paused" : "Audio playing"); }
		}

		public static float volume
		{
			set { Console.WriteLine("Volume " + value); }
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static KeyCode? held;		// Key the example holds during this frame.
		public static KeyCode? before;		// Key held the frame before.

		public static bool GetKey(KeyCode key)
		{
			return held == key;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return held == key && before != key;
		}
	}

	public static class Application
	{
		public static string levelToLoad;	// Scene the example loads after this frame.
		public static bool quitting;		// Ends the example's run.

		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitting = true;
		}
	}

	// Kept in PlayerPrefs.txt, one key=value a line, read and written at each call.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";

		static Dictionary<string, string> Read()
		{
			if (!File.Exists(file))
				return new Dictionary<string, string>();
			return File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
		}

		static void Set(string key, object value)
		{
			var prefs = Read();
			prefs[key] = value.ToString();
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static int GetInt(string key)
		{
			return Read().TryGetValue(key, out string value) ? int.Parse(value) : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value);
		}

		public static void SetString(string key, string value)
		{
			Set(key, value);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable
		{
			set { Console.WriteLine(gameObject.name + (value ? " enabled" : " disabled")); }
		}
	}
}
