using UnityEngine;

namespace Belsavel.UI.Snapshotter
{
	/// <summary>
	/// Behind a full-screen dialog the scene is held still: the main camera stops rendering while
	/// at least one snapshot is up, so its last frame stays on screen. Every PauseAndDisplay is
	/// undone by one Remove (the SnapshotRemovalBehavior on the dialog).
	/// </summary>
	public static class MainCanvasSnapshotter
	{
		private static int _count;
		private static Camera _pausedCamera;

		public static void PauseAndDisplay()
		{
			_count++;
			if (_count == 1)
			{
				_pausedCamera = Camera.main;
				if (_pausedCamera != null)
					_pausedCamera.enabled = false;
			}
		}

		public static void Remove()
		{
			if (_count == 0)
				return;
			_count--;
			if (_count == 0 && _pausedCamera != null)
			{
				_pausedCamera.enabled = true;
				_pausedCamera = null;
			}
		}
	}
}
