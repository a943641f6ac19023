// Stand-in for the Messenger event library (namespace Messenger): only its ListenerException, which
// the game catches around a listener removal.
namespace Messenger
{
	public class ListenerException : System.Exception
	{
		public ListenerException(string message) : base(message)
		{
		}
	}
}
