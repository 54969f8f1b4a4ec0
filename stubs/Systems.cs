// Stand-in for the Unity engine's static services that src/ calls: Time, Application, PlayerPrefs,
// Input, Debug and Screen. What a person would see of Application (a page opened, the app quitting)
// is printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		internal static float time;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; }

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name) { Host.RequestLoad(name); }
		public static void LoadLevel(int index) { Host.RequestLoad(index); }

		public static void OpenURL(string url) { Host.Print("page", "opens " + url); }

		public static void Quit()
		{
			Host.Print("app", "quits");
			Host.QuitRequested = true;
		}
	}

	// Kept in memory for the process. A key holds an int or a float; the other getter gives the default.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void Save() { }
		public static void DeleteAll() { values.Clear(); }
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		// True during the frame in which the host pressed that key; "escape" and KeyCode.Escape are one key.
		public static bool GetKeyDown(string name) { return Host.keysDown.Contains(name.ToLowerInvariant()); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Print("log", Convert.ToString(message)); }

		public static void LogException(Exception exception, Object context)
		{
			Host.Print("exception", exception.GetType().Name + ": " + exception.Message + (context ? " (" + context.name + ")" : ""));
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
}
