// Stand-in for UnityEngine.Application (the Unity engine). persistentDataPath is the folder named by
// the UNITY_PERSISTENT_DATA_PATH environment variable, else PersistentData in the working folder;
// platform is Android unless UNITY_PLATFORM names another RuntimePlatform.
using System;
using System.IO;

namespace UnityEngine
{
	public static partial class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;
		public static event Action quitting;

		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				path = Path.GetFullPath(string.IsNullOrEmpty(path) ? "PersistentData" : path);
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static string temporaryCachePath
		{
			// Here this is a Cache subfolder of persistentDataPath that is never created; in Unity
			// it is a separate cache folder chosen by the platform.
			get { return Path.Combine(persistentDataPath, "Cache"); }
		}

		public static string dataPath
		{
			// Here this is the process's base folder, not the game data folder that Unity reports.
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		public static string streamingAssetsPath
		{
			get { return Path.Combine(dataPath, "StreamingAssets"); }
		}

		public static RuntimePlatform platform
		{
			get
			{
				RuntimePlatform p;
				return Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM") ?? "", out p) ? p : RuntimePlatform.Android;
			}
		}

		public static bool isEditor
		{
			get { return false; }
		}

		public static bool isPlaying
		{
			get { return true; }
		}

		public static bool isMobilePlatform
		{
			get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
		}

		/// <summary>
		/// This and identifier and unityVersion are fixed strings here; Unity reports the project's
		/// own build settings.
		/// </summary>
		public static string version
		{
			get { return "1.0.0"; }
		}

		public static string identifier
		{
			get { return "com.belsavel.bingo"; }
		}

		public static string unityVersion
		{
			get { return "2017.4"; }
		}

		public static int targetFrameRate { get; set; }
		public static bool runInBackground { get; set; }

		public static NetworkReachability internetReachability
		{
			// Fixed here; Unity asks the device.
			get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
		}

		public static void Quit()
		{
			EngineLoop.Broadcast("OnApplicationQuit");
			if (quitting != null)
				quitting();
			EngineLoop.QuitRequested = true;
		}

		public static void OpenURL(string url)
		{
			// Only logs the address here; Unity opens it.
			Debug.Log("OpenURL " + url);
		}

		internal static void RaiseLog(string condition, string stackTrace, LogType type)
		{
			if (logMessageReceived != null)
				logMessageReceived(condition, stackTrace, type);
		}
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
		LinuxEditor = 16
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}
}
