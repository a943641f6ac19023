using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// The Android back button does nothing while this view is up (it must be closed by its own buttons).
	/// </summary>
	public class AndroidBackNoOpBehavior : MonoBehaviour, IAndroidBackButtonCallback
	{
		public MonoBehaviour Parent { get; set; }

		public void Invoke()
		{
		}
	}
}
