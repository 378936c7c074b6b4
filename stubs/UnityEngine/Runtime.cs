// Stand-in for the Unity engine: time, input, the screen, saved prefs and the application calls.
// What would reach a device (a URL, a log line, quitting) is printed as a line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>The frame's step times timeScale.</summary>
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	public enum TouchPhase
	{
		Moved,
		Stationary
	}

	public struct Touch
	{
		public TouchPhase phase;
		/// <summary>Screen point, y from the bottom.</summary>
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		/// <summary>The touches and held keys of the next frame, as the example sets them.</summary>
		public static readonly List<Touch> Touches = new List<Touch>();
		public static readonly HashSet<string> Keys = new HashSet<string>();

		public static int touchCount { get { return Touches.Count; } }
		public static Touch GetTouch(int index) { return Touches[index]; }
		public static bool GetKey(string name) { return Keys.Contains(name); }
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class PlayerPrefs
	{
		/// <summary>Every key set in this run, kept across scenes.</summary>
		public static readonly SortedDictionary<string, int> Keys = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return Keys.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { Keys[key] = value; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public static class Application
	{
		/// <summary>The scene is built at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.sceneToLoad = name; }

		public static void Quit()
		{
			Console.WriteLine("quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) { Console.WriteLine("url: " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
	}
}
