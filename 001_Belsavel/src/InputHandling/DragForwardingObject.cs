using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Hands drags on this object on to the listener object while enabled.
	/// </summary>
	public class DragForwardingObject : MonoBehaviour
	{
		public GameObject listener;
	}
}
