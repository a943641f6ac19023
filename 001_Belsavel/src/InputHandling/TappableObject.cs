using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Makes an object tappable; the listener object gets the tap.
	/// </summary>
	public class TappableObject : MonoBehaviour
	{
		public GameObject listener;
	}
}
