// Stand-in for the Unity engine (UnityEngine): Application, Screen, Debug and the Profiler, so the client runs without Unity.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
	}

	public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

	public class Application
	{
		public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public delegate void LowMemoryCallback();

		/// <summary>
		/// The persistent, streaming-assets and cache paths come from an environment variable when
		/// it is set and otherwise from a subfolder of dataPath, while Unity chooses per-platform
		/// folders of its own.
		/// </summary>
		static string Dir(string env, string name)
		{
			string v = Environment.GetEnvironmentVariable(env);
			return string.IsNullOrEmpty(v) ? Path.Combine(dataPath, name) : v;
		}
		// The folder holding the binaries.
		public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }
		public static string persistentDataPath { get { return Dir("UNITY_PERSISTENT_DATA_PATH", "PersistentData"); } }
		public static string streamingAssetsPath { get { return Dir("UNITY_STREAMING_ASSETS_PATH", "StreamingAssets"); } }
		public static string temporaryCachePath { get { return Dir("UNITY_TEMPORARY_CACHE_PATH", "TemporaryCache"); } }
		/// <summary>
		/// This is always Android here, unlike Unity, which reports the platform the player
		/// actually runs on, so checks for IPhonePlayer or the editors are never true.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static bool isEditor { get { return false; } }
		public static bool isMobilePlatform { get { return true; } }
		/// <summary>
		/// This is a fixed string, where Unity gives the version set in the player settings.
		/// </summary>
		public static string version { get { return "1.0"; } }
		public static int targetFrameRate { get; set; } = -1;
		public static bool runInBackground { get; set; }
		// Ends the host's frame loop.
		public static void Quit() { Frames.QuitRequested = true; }
	}

	public sealed class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 160f;
	}

	public class Debug
	{
		// The latest messages logged (stand-in only; for tests).
		public static readonly List<string> messages = new List<string>();
		const int Keep = 200;

		static void Write(LogType type, object message)
		{
			string text = message == null ? "Null" : message.ToString();
			lock (messages)
			{
				messages.Add(type + ": " + text);
				if (messages.Count > Keep) messages.RemoveAt(0);
			}
			if (type == LogType.Log) Console.WriteLine(text);
			else Console.Error.WriteLine(type + ": " + text);
		}
		public static void Log(object message) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogException(Exception exception) { Write(LogType.Exception, exception); }
		public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
	}

	public class UnityException : Exception
	{
		public UnityException() { }
		public UnityException(string message) : base(message) { }
	}
}

namespace UnityEngine.Profiling
{
	public sealed class Profiler
	{
		public static long GetTotalAllocatedMemoryLong() { return GC.GetTotalMemory(false); }
		public static long GetTotalReservedMemoryLong() { return Environment.WorkingSet; }
	}
}
