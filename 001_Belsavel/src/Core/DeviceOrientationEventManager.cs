using System;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Watches the screen each frame and raises DeviceOrientationChanged when the orientation or the
	/// screen size (a rotation, a resize) differs from the last frame.
	/// </summary>
	public class DeviceOrientationEventManager : Singleton<DeviceOrientationEventManager>
	{
		public event Action DeviceOrientationChanged = delegate {};

		private ScreenOrientation _orientation;
		private int _width;
		private int _height;

		private void Awake()
		{
			Remember();
		}

		private void Update()
		{
			if (Screen.orientation != _orientation || Screen.width != _width || Screen.height != _height)
			{
				Remember();
				DeviceOrientationChanged();
			}
		}

		private void Remember()
		{
			_orientation = Screen.orientation;
			_width = Screen.width;
			_height = Screen.height;
		}
	}
}
