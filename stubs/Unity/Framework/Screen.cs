// Stand-in for the Unity engine's Screen, Resolution, QualitySettings, LayerMask and Gizmos.
// The screen is 1080x1920 until SetResolution changes it.
namespace UnityEngine
{
	public partial struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }
	}

	public enum ScreenOrientation
	{
		Unknown = 0,
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5
	}

	public static partial class Screen
	{
		static Resolution _resolution = new Resolution { width = 1080, height = 1920, refreshRate = 60 };

		public static int width
		{
			get { return _resolution.width; }
		}

		public static int height
		{
			get { return _resolution.height; }
		}

		public static Resolution currentResolution
		{
			get { return _resolution; }
		}

		public static bool fullScreen { get; set; } = true;
		public static float dpi { get; set; } = 320f;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
		public static bool autorotateToPortrait { get; set; } = true;
		public static bool autorotateToPortraitUpsideDown { get; set; } = true;
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			_resolution = new Resolution { width = width, height = height, refreshRate = _resolution.refreshRate };
			fullScreen = fullscreen;
		}
	}

	public static partial class QualitySettings
	{
		public static int antiAliasing { get; set; }
		public static int vSyncCount { get; set; } = 1;
	}

	public partial struct LayerMask
	{
		static readonly string[] _builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public static int NameToLayer(string layerName)
		{
			return System.Array.IndexOf(_builtIn, layerName);
		}
	}

	public static partial class Gizmos
	{
		public static Color color { get; set; } = Color.white;

		public static void DrawLine(Vector3 from, Vector3 to)
		{
		}
	}
}
