// Stand-in for UnityEngine.SystemInfo and QualitySettings (the Unity engine): the values of the
// machine the program runs on, where .NET tells them.
using System;

namespace UnityEngine
{
	public static partial class SystemInfo
	{
		public static string deviceModel { get { return "Stand-in device"; } }
		public static string processorType { get { return Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER") ?? "unknown"; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static int processorFrequency { get { return 0; } }
		public static int systemMemorySize { get { return 4096; } }
		public static string graphicsDeviceVendor { get { return "none"; } }
		public static string graphicsDeviceName { get { return "none"; } }
		public static int graphicsMemorySize { get { return 0; } }
	}

	public static partial class QualitySettings
	{
		public static int antiAliasing { get; set; }
		public static int vSyncCount { get; set; }
	}
}
