// Stand-in for UnityEngine.Screen (the Unity engine): a portrait phone screen of 1080x1920 pixels
// unless the host calls SetResolution.
namespace UnityEngine
{
	public static partial class Screen
	{
		static int _width = 1080;
		static int _height = 1920;

		public static int width
		{
			get { return _width; }
		}

		public static int height
		{
			get { return _height; }
		}

		public static bool fullScreen { get; set; } = true;
		/// <summary>
		/// Only stored; width and height stay put, where a rotating Unity device would swap them.
		/// </summary>
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
		public static bool autorotateToPortrait { get; set; } = true;
		public static bool autorotateToPortraitUpsideDown { get; set; } = true;
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;

		public static Resolution currentResolution
		{
			get { return new Resolution { width = _width, height = _height }; }
		}

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			_width = width;
			_height = height;
			fullScreen = fullscreen;
		}
	}

	public partial struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }

		public override string ToString()
		{
			return width + " x " + height;
		}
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
}
