using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Facts about the device the app runs on.
	/// </summary>
	public class DeviceUtils
	{
		public const string kAndroidOsName = "Android";
		public const string kiOSName = "iOS";

		static DeviceUtils _instance;

		/// <summary>The device is short of memory (the engine's low-memory message, or the debug menu).</summary>
		public static event Action DidReceiveMemoryWarning;

		static DeviceUtils()
		{
			Application.lowMemory += RaiseMemoryWarning;
		}

		public static DeviceUtils Instance
		{
			get
			{
				if (_instance == null)
					_instance = new DeviceUtils();
				return _instance;
			}
		}

		public static int ScreenWidth()
		{
			return Screen.width;
		}

		public static int ScreenHeight()
		{
			return Screen.height;
		}

		public string PersistentDataPath
		{
			get { return Application.persistentDataPath; }
		}

		/// <summary>The platform folder name of the asset bundles (CDN and streaming assets).</summary>
		public string OSName
		{
			get { return Application.platform == RuntimePlatform.IPhonePlayer ? kiOSName : kAndroidOsName; }
		}

		/// <summary>
		/// Free and total bytes ("freeSpace", "totalSpace") of the drive holding the persistent data;
		/// empty when the drive cannot be read.
		/// </summary>
		public Dictionary<string, string> GetDiskInfo()
		{
			Dictionary<string, string> diskInfo = new Dictionary<string, string>();
			try
			{
				DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(PersistentDataPath)));
				diskInfo["freeSpace"] = drive.AvailableFreeSpace.ToString();
				diskInfo["totalSpace"] = drive.TotalSize.ToString();
			}
			catch (Exception)
			{
			}
			return diskInfo;
		}

		/// <summary>The ads SDK plays rewarded videos on iOS and Android devices only.</summary>
		public bool SupportsRewardedVideoAds
		{
			get { return Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android; }
		}

		public void DebugSimulateMemoryWarning()
		{
			RaiseMemoryWarning();
		}

		static void RaiseMemoryWarning()
		{
			if (DidReceiveMemoryWarning != null)
				DidReceiveMemoryWarning();
		}

		public static bool IsGamePortraitOrientation()
		{
			return Screen.height > Screen.width;
		}

		/// <summary>
		/// The screen's long side over its short side, whichever way the device is held.
		/// </summary>
		public static float LandscapeAspectRatio()
		{
			float longSide = Mathf.Max(Screen.width, Screen.height);
			float shortSide = Mathf.Min(Screen.width, Screen.height);
			return shortSide > 0f ? longSide / shortSide : 0f;
		}
	}
}
