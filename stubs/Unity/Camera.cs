// Stand-in for UnityEngine.Camera (the Unity engine): a perspective or orthographic camera whose
// screen, viewport and world conversions follow the engine's maths (screen size from Screen).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed partial class Camera : Behaviour
	{
		static readonly List<Camera> _all = new List<Camera>();

		public Camera()
		{
			_all.Add(this);
		}

		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

		/// <summary>
		/// Private and always worked out from the pixel size here; Unity lets code read and set it.
		/// </summary>
		float aspect
		{
			get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; }
		}

		public int pixelWidth
		{
			get { return (int)(Screen.width * rect.width); }
		}

		public int pixelHeight
		{
			get { return (int)(Screen.height * rect.height); }
		}

		static IEnumerable<Camera> Live()
		{
			_all.RemoveAll(c => c.destroyed);
			return _all.Where(c => c.isActiveAndEnabled);
		}

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Live().FirstOrDefault(c => c.CompareTag("MainCamera")); }
		}

		/// <summary>
		/// Here this is the first enabled camera; in Unity it is the camera rendering at that
		/// moment, and null outside rendering.
		/// </summary>
		public static Camera current
		{
			get { return Live().FirstOrDefault(); }
		}

		public static Camera[] allCameras
		{
			get { return Live().ToArray(); }
		}

		public static int allCamerasCount
		{
			get { return Live().Count(); }
		}

		/// <summary>
		/// Draws nothing here, unlike Unity.
		/// </summary>
		public void Render()
		{
		}

		/// <summary>Viewport (0..1, 0..1, distance along forward) to world.</summary>
		public Vector3 ViewportToWorldPoint(Vector3 viewport)
		{
			float halfH = orthographic ? orthographicSize : viewport.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfW = halfH * aspect;
			var local = new Vector3((viewport.x * 2f - 1f) * halfW, (viewport.y * 2f - 1f) * halfH, viewport.z);
			return transform.position + transform.rotation * local;
		}

		/// <summary>
		/// Private here, though public in Unity, as is ViewportToScreenPoint.
		/// </summary>
		Vector3 WorldToViewportPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float halfH = orthographic ? orthographicSize : local.z * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float halfW = halfH * aspect;
			if (halfH == 0f)
				return new Vector3(0.5f, 0.5f, local.z);
			return new Vector3(local.x / halfW * 0.5f + 0.5f, local.y / halfH * 0.5f + 0.5f, local.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 screen)
		{
			return new Vector3(Div(screen.x - rect.x * Screen.width, pixelWidth), Div(screen.y - rect.y * Screen.height, pixelHeight), screen.z);
		}

		Vector3 ViewportToScreenPoint(Vector3 viewport)
		{
			return new Vector3(viewport.x * pixelWidth + rect.x * Screen.width, viewport.y * pixelHeight + rect.y * Screen.height, viewport.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			return ViewportToScreenPoint(WorldToViewportPoint(world));
		}

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			return ViewportToWorldPoint(ScreenToViewportPoint(screen));
		}

		public Ray ViewportPointToRay(Vector3 viewport)
		{
			if (orthographic)
			{
				Vector3 origin = ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, nearClipPlane));
				return new Ray(origin, transform.forward);
			}
			Vector3 far = ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, 1f));
			Vector3 near = ViewportToWorldPoint(new Vector3(viewport.x, viewport.y, nearClipPlane));
			return new Ray(near, far - transform.position);
		}

		public Ray ScreenPointToRay(Vector3 screen)
		{
			return ViewportPointToRay(ScreenToViewportPoint(screen));
		}

		static float Div(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}
	}

	public enum CameraClearFlags
	{
		Skybox = 1,
		SolidColor = 2,
		Depth = 3,
		Nothing = 4
	}
}
