using UnityEngine;

namespace Belsavel.CellBoard
{
	// We make choose this responder based on whether we pass in a tap delegate OR a listener object
	// This lets us both component... we should merge these into one in the future
	public class CTATapResponder : MonoBehaviour
	{
		/// <summary>
		/// Must be set before a tap arrives, since OnObjectTapEnded calls it without a null check.
		/// </summary>
		public ICTATap OnTapDelegate;

		public void OnObjectTapEnded()
		{
			OnTapDelegate.OnCTATap();
		}

		public bool IsActive()
		{
			return true;
		}
	}

}
