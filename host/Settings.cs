using System;
using System.IO;
using Newtonsoft.Json;

namespace Belsavel.Host
{
	/// <summary>The host's settings (settings.json beside the program; the command line overrides them).</summary>
	public sealed class Settings
	{
		/// <summary>Host and port of the game server: the build's server domain.</summary>
		public string server = "127.0.0.1:8080";

		/// <summary>Start the server stand-in inside the host, on the port of <see cref="server"/>.</summary>
		public bool startServer = true;

		/// <summary>The seed file of the server stand-in (beside the program when empty).</summary>
		public string seed = "";

		/// <summary>The device's push token, which the notifications plugin hands the app after login.</summary>
		public string deviceToken = "host-device";

		public int frameRate = 30;

		/// <summary>Frames keep to the frame rate on the wall clock, as on a device (the server's answers take real time).</summary>
		public bool realTime = true;

		/// <summary>The run stops after this many frames...</summary>
		public int maxFrames = 3000;

		/// <summary>...or once the app's Animator is in the state of this name (never when empty).</summary>
		public string untilState = "WorldMap";

		/// <summary>...and, when set, once the server has acknowledged a change-event batch.</summary>
		public bool untilChangeEventBatch = true;

		public static Settings Load(string path)
		{
			return File.Exists(path) ? JsonConvert.DeserializeObject<Settings>(File.ReadAllText(path)) : new Settings();
		}

		public string SeedPath
		{
			get { return string.IsNullOrEmpty(seed) ? Path.Combine(AppContext.BaseDirectory, "seed", "context.json") : seed; }
		}

		public int ServerPort
		{
			get { return int.Parse(server.Substring(server.LastIndexOf(':') + 1)); }
		}
	}
}
