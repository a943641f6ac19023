// Stand-in for UnityEngine.Object (the Unity engine): placeholder, grows below.
namespace UnityEngine
{
	public class Object
	{
	}
}
