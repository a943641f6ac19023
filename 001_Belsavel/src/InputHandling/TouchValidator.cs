using UnityEngine;

namespace Belsavel.InputHandling
{
	/// <summary>
	/// Registered in TouchInput.touchValidators; a touch that any validator rejects where it begins
	/// raises only TouchInput's unvalidated events.
	/// </summary>
	public class TouchValidator : MonoBehaviour
	{
		public virtual bool IsTouchValid(Vector2 point)
		{
			return true;
		}
	}
}
