// Stand-in for UnityEngine.Input (the Unity engine): keys asked for by their engine name. Escape is
// the key the engine reports for Android's back button.
namespace UnityEngine
{
	public static partial class Input
	{
		public static bool GetKeyDown(string name)
		{
			return name == "escape" && GetKeyDown(KeyCode.Escape);
		}
	}
}
