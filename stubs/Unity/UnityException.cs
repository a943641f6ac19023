// Stand-in for UnityEngine.UnityException (the Unity engine): the exception the engine and game
// code throw for an engine-level failure.
namespace UnityEngine
{
	public class UnityException : System.Exception
	{
		public UnityException()
		{
		}

		public UnityException(string message) : base(message)
		{
		}
	}
}
