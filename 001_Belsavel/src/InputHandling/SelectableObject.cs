using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Makes an object selectable; the listener object is what gets selected.
	/// </summary>
	public class SelectableObject : MonoBehaviour
	{
		public GameObject listener;
	}
}
