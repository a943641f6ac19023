using UnityEngine;

namespace Belsavel.Core
{
	public static class CameraLayerCullingExtensions
	{
		/// <summary>
		/// The camera stops drawing the named layer.
		/// </summary>
		public static void LayerCullingHide(this Camera camera, string layerName)
		{
			camera.cullingMask &= ~(1 << LayerMask.NameToLayer(layerName));
		}

		/// <summary>
		/// The camera draws the named layer again.
		/// </summary>
		public static void LayerCullingShow(this Camera camera, string layerName)
		{
			camera.cullingMask |= 1 << LayerMask.NameToLayer(layerName);
		}
	}
}
