// Stand-in for the Unity engine's static services: input, screen, application, time, GUI, prefs and log.
// The host (example/) sets the input and the screen between frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		Space
	}

	// Mouse button 0 held, down this frame, up this frame; keys pressed and released this frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool held, down, up;
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

		public static bool GetMouseButton(int button) => button == 0 && held;
		public static bool GetMouseButtonDown(int button) => button == 0 && down;
		public static bool GetMouseButtonUp(int button) => button == 0 && up;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyUp(KeyCode key) => keys.Contains(key);

		public static void SetMouseButton(bool press)
		{
			down = press && !held;
			up = !press && held;
			held = press;
		}

		public static void PressKey(KeyCode key)
		{
			keys.Add(key);
		}

		internal static void EndFrame()
		{
			down = false;
			up = false;
			keys.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static Resolution currentResolution = new Resolution { width = 1920, height = 1080 };
		public static bool fullScreen;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel => Engine.loadedLevel;

		// The level loads at the end of the frame.
		public static void LoadLevel(int index)
		{
			Engine.levelToLoad = index;
		}

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(Engine.sceneNames, name));
		}

		public static void LoadLevelAsync(int index)
		{
			LoadLevel(index);
		}

		public static void Quit()
		{
			Engine.quit = true;
		}

		// There is no browser: both print what they were given.
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}

		public static void ExternalEval(string script)
		{
			Debug.Log("ExternalEval " + script);
		}
	}

	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GUIStyle
	{
	}

	// Keeps the text drawn this frame, for the host to show.
	public static class GUI
	{
		public static readonly List<string> labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style)
		{
			labels.Add(text);
		}
	}

	// In memory, for the run.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}
}
