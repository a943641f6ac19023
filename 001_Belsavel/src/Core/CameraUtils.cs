using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Stops and restarts camera rendering for a while (a resolution change), and renders a camera
	/// into a texture.
	/// </summary>
	public static class CameraUtils
	{
		static readonly List<Camera> _pausedCameras = new List<Camera>();

		/// <summary>
		/// Disables every enabled camera but <paramref name="except"/> (null: all of them), until
		/// ResumeAllCameras.
		/// </summary>
		public static void PauseAllCameras(Camera except)
		{
			foreach (Camera camera in Camera.allCameras)
			{
				if (camera != except && camera.enabled)
				{
					camera.enabled = false;
					_pausedCameras.Add(camera);
				}
			}
		}

		/// <summary>
		/// Enables again the cameras PauseAllCameras disabled, but <paramref name="except"/>, which
		/// stays paused.
		/// </summary>
		public static void ResumeAllCameras(Camera except)
		{
			for (int i = _pausedCameras.Count - 1; i >= 0; i--)
			{
				Camera camera = _pausedCameras[i];
				if (camera == except)
				{
					continue;
				}
				if (camera != null)
				{
					camera.enabled = true;
				}
				_pausedCameras.RemoveAt(i);
			}
		}

		/// <summary>Enables again one camera PauseAllCameras disabled; other cameras are left as they are.</summary>
		public static void Resume(this Camera camera)
		{
			if (_pausedCameras.Remove(camera))
			{
				camera.enabled = true;
			}
		}

		/// <summary>Renders the camera once into the texture; the camera keeps its own target.</summary>
		public static void RenderCameraToTexture(Camera camera, RenderTexture texture)
		{
			RenderTexture previous = camera.targetTexture;
			camera.targetTexture = texture;
			camera.Render();
			camera.targetTexture = previous;
		}
	}
}
