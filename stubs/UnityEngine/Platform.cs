// Stand-in for the Unity engine's application, time, input, screen, saved prefs and device calls.
// What the host must see (loads, URLs, quit) is reported to it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName;

		// The load happens at the end of the frame.
		public static void LoadLevel(int index)
		{
			Host.pendingLoad = index;
		}

		public static AsyncOperation LoadLevelAsync(int index)
		{
			AsyncOperation op = new AsyncOperation { level = index };
			Host.loads.Add(op);
			return op;
		}

		public static void OpenURL(string url)
		{
			Host.Report("url " + url);
		}

		public static void Quit()
		{
			Host.Report("quit");
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int level;
		public float progress;
		public bool isDone;
	}

	public static class Time
	{
		static double now;
		static double real;
		static float scale = 1f;

		public static float time
		{
			get { return (float)now; }
		}

		public static float deltaTime { get; private set; }

		public static float timeScale
		{
			get { return scale; }
			set { scale = value; }
		}

		public static float realtimeSinceStartup
		{
			get { return (float)real; }
		}

		internal static void Advance(float dt)
		{
			real += dt;
			deltaTime = dt * scale;
			now += deltaTime;
		}

		internal static void Reset()
		{
			now = 0.0;
			real = 0.0;
			scale = 1f;
			deltaTime = 0f;
		}
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	// Escape is the key the scripts read; Space stands for any other key.
	public enum KeyCode
	{
		Space = 32,
		Escape = 27
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(Vector2 position, TouchPhase phase)
		{
			this.position = position;
			this.phase = phase;
		}
	}

	// Touch positions count from the bottom-left of the screen.
	public static class Input
	{
		internal static List<KeyCode> keys = new List<KeyCode>();
		internal static List<Touch> touchList = new List<Touch>();

		internal static void Clear()
		{
			keys.Clear();
			touchList.Clear();
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool anyKeyDown
		{
			get { return keys.Count > 0; }
		}

		public static Touch[] touches
		{
			get { return touchList.ToArray(); }
		}

		public static int touchCount
		{
			get { return touchList.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touchList[index];
		}
	}

	// Typed values kept for the life of the process.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object v) && v is string s ? s : string.Empty;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		// Nothing outlives the process here, so there is nothing more to write.
		public static void Save()
		{
		}

		internal static void DeleteAll()
		{
			prefs.Clear();
		}

		internal static string Dump()
		{
			return string.Join(" ", prefs.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
		}
	}

	// The console of the editor: the host may listen.
	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log(Convert.ToString(message));
		}

		// Lines are drawn in the editor's scene view, which is not here.
		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}

		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow = -1,
		Large = 0
	}

	// The device's activity spinner: nothing to show it on here.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
		}

		public static void StartActivityIndicator()
		{
		}
	}

	// Java classes of the Android device: none here.
	public class AndroidJavaObject
	{
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
	}
}

namespace UnityEngine.SceneManagement
{
	// The build settings' scenes, as the host has set them.
	public static class SceneManager
	{
		public static int sceneCountInBuildSettings
		{
			get { return Host.SceneCount; }
		}
	}
}
