using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Ads
{
	/// <summary>
	/// Opens the promoted app through its link. When the app is not installed the game is not
	/// paused, and after a short wait the store page opens instead. With no app link the store
	/// page opens at once. The wait does not depend on this component living on.
	/// </summary>
	public class PromotionAdsLauncher : MonoBehaviour
	{
		private const float kInstallFallbackDelay = 1f;

		public void LaunchOrInstall(string appHandler, string installUrl)
		{
			if (string.IsNullOrEmpty(appHandler))
			{
				OpenInstallUrl(installUrl);
				return;
			}

			bool leftApplication = false;
			System.Action<bool> onPause = paused => leftApplication |= paused;
			ApplicationLifecycleUtils.RegisterForApplicationPause(onPause);
			Application.OpenURL(appHandler);
			CoroutineHelper.DoAfterDelay(kInstallFallbackDelay, stopped =>
			{
				ApplicationLifecycleUtils.UnregisterForApplicationPause(onPause);
				if (!stopped && !leftApplication)
				{
					OpenInstallUrl(installUrl);
				}
			});
		}

		private static void OpenInstallUrl(string installUrl)
		{
			if (!string.IsNullOrEmpty(installUrl))
			{
				Application.OpenURL(installUrl);
			}
		}
	}
}
