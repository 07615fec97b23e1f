// Stand-in for Unity's engine services: PlayerPrefs (kept in memory), Application (the player,
// set by the host; records the scene asked for and Quit), Debug (prints), Resources (sprites read
// from Resources/ beside the outputs), Screen and Input (set by the host), and RequireComponent.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }

		public static float GetFloat(string key, float defaultValue = 0f) { return prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }

		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

		public static void SetInt(string key, int value) { prefs[key] = value; }

		public static void SetFloat(string key, float value) { prefs[key] = value; }

		public static void SetString(string key, string value) { prefs[key] = value; }

		/// <summary>The prefs live in memory for the run; there is no disk to write them to.</summary>
		public static void Save() { }
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer }

	public static class Application
	{
		/// <summary>The player the scripts run in, set by the host.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		/// <summary>The scene now loaded, set by the host.</summary>
		public static int loadedLevel;
		/// <summary>The scene last asked for, by build index or by name.</summary>
		public static object levelAsked;
		public static bool quit;

		public static void LoadLevel(int index) { levelAsked = index; }

		public static void LoadLevel(string name) { levelAsked = name; }

		public static void Quit() { quit = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class Sprite : Object { }

	public static class Resources
	{
		public static T Load<T>(string path) where T : Sprite, new()
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			return File.Exists(file) ? new T { name = path } : null;
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type) { this.type = type; }
	}
}
