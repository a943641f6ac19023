using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// The Android back button on this view runs the callback set on it.
	/// </summary>
	public class AndroidBackButtonCallbackBehaviour : MonoBehaviour, IAndroidBackButtonCallback
	{
		public AndroidBackButtonCallback Callback;

		public MonoBehaviour Parent { get; set; }

		public void Invoke()
		{
			if (Callback != null)
			{
				Callback();
			}
		}
	}
}
