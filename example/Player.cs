// Plays the engine's part: builds a scene's objects, calls the scripts as Unity would, and reads a line a frame.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	static readonly string[] levels = Enumerable.Range(1, 10).Select(i => "Level" + i).ToArray();

	public static void Main(string[] args)
	{
		// Main can run more than once in a process, and these statics outlive each run; a quit
		// left from an earlier run would end the loop before any line is read.
		Application.quitting = false;
		Input.before = null;
		MonoBehaviour script = Load(args.Length > 0 ? args[0] : "Main");
		string line;
		// The run ends on an unknown scene (Load gives null), on Application.Quit, or when
		// ReadLine returns null at the end of input.
		while (script != null && !Application.quitting && (line = Console.ReadLine()) != null)
		{
			// Splitting in two keeps the rest as one argument: "LevelClick Level3" calls
			// LevelClick("Level3"), and "wait 2.5" lets 2.5 seconds pass.
			string[] words = line.Split(' ', 2);
			float seconds = 0;
			if (line == "Escape")
				Input.held = KeyCode.Escape;
			else if (words[0] == "wait")
				seconds = float.Parse(words[1]);
			else
				Call(script, words[0], BindingFlags.Public, words.Skip(1).ToArray());
			// Update runs after the line's method and before time passes. A coroutine waiting zero
			// seconds resumes in the same frame.
			Call(script, "Update", BindingFlags.NonPublic);
			script.PassTime(seconds);
			// GetKeyDown is true only on the first frame of a hold. After two "Escape" lines in a
			// row, the second frame has before == held, so there is no new press.
			Input.before = Input.held;
			Input.held = null;
			// The next scene is built only after the whole frame. The old script's coroutines are
			// never resumed again.
			if (Application.levelToLoad != null)
			{
				script = Load(Application.levelToLoad);
				Application.levelToLoad = null;
			}
		}
	}

	// Builds the scene: its script, and an object for each Transform field, named as the field.
	static MonoBehaviour Load(string scene)
	{
		MonoBehaviour script;
		if (scene == "Main")
			script = Add<Menu>(scene);
		else if (scene == "LevelSelection")
			script = Add<LevelSelection>(scene);
		else if (levels.Contains(scene))
			script = Add<Help>(scene);
		else
			return null;
		// GetFields() returns only public fields.
		foreach (FieldInfo field in script.GetType().GetFields().Where(f => f.FieldType == typeof(Transform)))
			field.SetValue(script, Add<Transform>(field.Name));
		// The ten buttons go under the levels Transform filled just above, in the order Level1 to
		// Level10.
		if (script is LevelSelection selection)
		{
			foreach (string level in levels)
			{
				Transform child = Add<Transform>(level);
				child.gameObject.AddComponent<Button>();
				selection.levels.children.Add(child);
			}
		}
		Call(script, "Awake", BindingFlags.NonPublic);
		Call(script, "Start", BindingFlags.NonPublic);
		return script;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void Call(MonoBehaviour script, string method, BindingFlags access, params object[] args)
	{
		// A method that isn't found is skipped without error, so any input word with no public
		// method does nothing.
		script.GetType().GetMethod(method, access | BindingFlags.Instance)?.Invoke(script, args);
	}
}
