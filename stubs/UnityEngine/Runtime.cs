// Stand-in for Unity's runtime services: Application (an Android phone), Screen (1280x720), Time (a fixed
// 1/60 s frame), Input (touches and keys fed by the host), PlayerPrefs (a file in persistentDataPath),
// Debug (messages to standard error) and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

	public enum SystemLanguage
	{
		Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7, Danish = 8, Dutch = 9,
		English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15, Greek = 16, Hebrew = 17, Hugarian = 18, Hungarian = 18,
		Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22, Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27,
		Portuguese = 28, Romanian = 29, Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36,
		Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41, Unknown = 42
	}

	public static class Application
	{
		public static RuntimePlatform platform => RuntimePlatform.Android;
		/// <summary>
		/// Always English, whatever the host's own language is; Unity reports the device's language
		/// here.
		/// </summary>
		public static SystemLanguage systemLanguage => SystemLanguage.English;
		/// <summary>
		/// Setting it changes nothing here, because each frame is a fixed 1/60 s; in Unity it sets
		/// the pace of frames.
		/// </summary>
		public static int targetFrameRate = -1;
		/// <summary>
		/// This is the program's own folder with any trailing separator removed; on Android, Unity
		/// gives the path of the installed package instead.
		/// </summary>
		public static string dataPath => AppContext.BaseDirectory.TrimEnd('/', '\\');
		// The setting PROGRAM_DATA (a folder), default ./data.
		static string dataSetting, dataFolder;
		public static string persistentDataPath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("PROGRAM_DATA");
				if (dataFolder != null && p == dataSetting && Directory.Exists(dataFolder)) return dataFolder;
				dataSetting = p;
				dataFolder = Path.GetFullPath(string.IsNullOrEmpty(p) ? "data" : p);
				Directory.CreateDirectory(dataFolder);
				return dataFolder;
			}
		}
		internal static bool isQuitting;
		/// <summary>
		/// This only writes the address to standard output; Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
		public static void LoadLevel(string name) { Engine.pendingScene = name; }
	}

	public static class SleepTimeout
	{
		public const int SystemSetting = -2;
	}


	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		/// <summary>
		/// A plain field, so setting it has no effect here; in Unity it controls when the device's
		/// screen dims.
		/// </summary>
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60f;
		public static float unscaledDeltaTime => 1f / 60f;
		public static float time { get; internal set; }
		public static float unscaledTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
		// set by the host for a touch on an object path: the raycasts that follow reading this touch hit it
		internal Collider target;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1 = 49, Alpha2 = 50, Alpha3 = 51, Alpha4 = 52, Alpha5 = 53, Alpha6 = 54, Alpha7 = 55, Alpha8 = 56, Alpha9 = 57,
		A = 97, B = 98, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, I = 105, J = 106, K = 107, L = 108, M = 109, N = 110, O = 111,
		P = 112, Q = 113, R = 114, S = 115, T = 116, U = 117, V = 118, W = 119, X = 120, Y = 121, Z = 122, Delete = 127,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276, Menu = 319,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	public static class Input
	{
		// Set by the host before each frame.
		internal static readonly List<Touch> touches = new List<Touch>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		internal static Vector3 mouse;

		public static bool multiTouchEnabled = true;
		public static int touchCount => touches.Count;
		// Each touch is read before its rays are cast: a touch by path aims them at its collider.
		public static Touch GetTouch(int index) { Physics.forcedHit = touches[index].target; return touches[index]; }
		public static Vector3 mousePosition => mouse;
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
	}

	public static class PlayerPrefs
	{
		// Kept as lines "type<TAB>key<TAB>value" (escaped) in persistentDataPath/PlayerPrefs.txt.
		static Dictionary<string, object> prefs;
		static string file => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
		static string loadedFrom;

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null && loadedFrom == file) return prefs;
				prefs = new Dictionary<string, object>();
				loadedFrom = file;
				if (File.Exists(file))
					foreach (var line in File.ReadAllLines(file, Encoding.UTF8))
					{
						var p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Unescape(p[1]), v = Unescape(p[2]);
						if (p[0] == "i") prefs[key] = int.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
						else prefs[key] = v;
					}
				return prefs;
			}
		}
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				}
				else b.Append(s[i]);
			}
			return b.ToString();
		}

		public static void SetInt(string key, int value) => Prefs[key] = value;
		public static void SetString(string key, string value) => Prefs[key] = value ?? "";
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => Prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => Prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void DeleteKey(string key) => Prefs.Remove(key);
		public static void Save()
		{
			var b = new StringBuilder();
			foreach (var kv in Prefs)
			{
				string t = kv.Value is int ? "i" : "s";
				string v = Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture);
				b.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			File.WriteAllText(file, b.ToString(), new UTF8Encoding(false));
		}
		// The host saves on quit, as Unity does.
		internal static void SaveIfLoaded() { if (prefs != null) Save(); }
		internal static void Forget() { prefs = null; loadedFrom = null; }
	}

	public static class Debug
	{
		static readonly HashSet<string> seen = new HashSet<string>();
		internal static int exceptions; // every logged exception, repeats too (Host.Exceptions)
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
		// An exception thrown in a frame's callback is logged once (repeats only counted), and the frame goes on.
		public static void LogException(Exception ex)
		{
			// keyed by where it was thrown (a stack trace's text is too slow to build every frame)
			string key = ex.GetType().Name + ex.Message + ex.TargetSite?.DeclaringType?.FullName + "." + ex.TargetSite?.Name;
			if (seen.Add(key)) Console.Error.WriteLine("Exception: " + ex);
			exceptions++;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// This unloads nothing and returns an operation with no members; Unity frees assets that
		/// are no longer referenced and reports the progress through the operation.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
	}

	public class AsyncOperation : YieldInstruction { }
}
