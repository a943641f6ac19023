using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Facts about the device the app runs on.
	/// </summary>
	public class DeviceUtils
	{
		static DeviceUtils _instance;

		public static DeviceUtils Instance
		{
			get
			{
				if (_instance == null)
					_instance = new DeviceUtils();
				return _instance;
			}
		}

		public string PersistentDataPath
		{
			get { return Application.persistentDataPath; }
		}

		public static bool IsGamePortraitOrientation()
		{
			return Screen.height > Screen.width;
		}
	}
}
