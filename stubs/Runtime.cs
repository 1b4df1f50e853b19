// Stand-in for the engine's static services that src/ calls: Time, Application, PlayerPrefs (kept
// in a file), Screen, Input, the on-screen GUI, Resources, Physics and Debug. Own code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double timeExact;
		static float scale = 1;
		static double realtime;
		internal static void Reset() { timeExact = 0; realtime = 0; scale = 1; }
		internal static void Advance() { timeExact += deltaTime; realtime += Frame; }
		const float Frame = 0.02f;
		public static float timeScale { get { return scale; } set { scale = value; } }
		public static float deltaTime { get { return Frame * scale; } }
		public static float fixedDeltaTime { get { return Frame; } }
		public static float time { get { return (float)timeExact; } }
		public static float realtimeSinceStartup { get { return (float)realtime; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		/// Loads the scene at the end of the frame.
		public static void LoadLevel(string name) { Host.RequestLevel(name); }
		public static void Quit() { Host.QuitRequested = true; Host.Report("quit"); }
		public static void OpenURL(string url) { Host.Report("open " + url); }
	}

	/// Saved preferences: ints, floats and strings by key, written to a file at each change.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		internal static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split('\t');
				if (p.Length < 3) continue;
				string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
				if (p[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
				else if (p[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
				else values[key] = v;
			}
		}

		static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, values.Select(kv =>
				(kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
				Uri.EscapeDataString(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))));
		}

		public static IEnumerable<KeyValuePair<string, object>> All { get { return values.OrderBy(kv => kv.Key, StringComparer.Ordinal); } }

		public static void SetInt(string key, int value) { values[key] = value; Save(); }
		public static void SetFloat(string key, float value) { values[key] = value; Save(); }
		public static void SetString(string key, string value) { values[key] = value; Save(); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (values.Remove(key)) Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
	}

	public static class Screen
	{
		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// Device input as the host sets it: touches for one frame, the tilt until changed.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	/// The immediate-mode GUI: records what each OnGUI pass draws and answers the host's input.
	public static class GUI
	{
		static void Draw(string what, Rect r, string text)
		{
			Host.Drawn.Add(what + " \"" + text + "\" at " + (int)r.x + "," + (int)r.y);
		}

		/// True for the button whose label, or whose rectangle, the host pressed.
		public static bool Button(Rect r, string text)
		{
			Draw("Button", r, text);
			if (Host.PressedPoint != null ? !r.Contains(Host.PressedPoint.Value) : Host.PressedLabel == null || Host.PressedLabel != text) return false;
			Host.PressedLabel = null;
			Host.PressedPoint = null;
			return true;
		}
		public static bool Button(Rect r, Texture image) { return Button(r, image == null ? "" : image.name); }
		public static void Label(Rect r, string text) { Draw("Label", r, text); }
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, text); }
		public static string TextField(Rect r, string text)
		{
			if (Host.TypedText != null) { text = Host.TypedText; Host.TypedText = null; }
			Draw("TextField", r, text);
			return text;
		}
		public static void DrawTexture(Rect r, Texture image) { Draw("Texture", r, image == null ? "" : image.name); }
	}

	public class GUIStyle { public int fontSize; }

	public static class Resources
	{
		/// The prefab the host registered under that name, else a blank placeholder of that name.
		public static Object Load(string name) { return Host.Prefab(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Report("log " + message); }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	/// Physics is the engine's and is not rebuilt: there is no ground to hit.
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			return false;
		}
	}
}
