using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// The Android back button hides the dialog this behaviour is on.
	/// </summary>
	public class AndroidBackDefaultHideBehavior : MonoBehaviour, IAndroidBackButtonCallback
	{
		public MonoBehaviour Parent { get; set; }

		public void Invoke()
		{
			var dialog = GetComponent<Dialog>();
			if (dialog != null)
			{
				dialog.Hide();
				return;
			}
			var reusableDialog = GetComponent<ReusableDialog>();
			if (reusableDialog != null)
			{
				reusableDialog.Hide();
			}
		}
	}
}
