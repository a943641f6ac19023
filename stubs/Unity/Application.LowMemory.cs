// Stand-in for UnityEngine.Application (the Unity engine): the low-memory message, which the device
// sends and this stand-in never does.
namespace UnityEngine
{
	public static partial class Application
	{
		public delegate void LowMemoryCallback();

		public static event LowMemoryCallback lowMemory;
	}
}
