/*
 * Debug panel with a toggle for MatchReferenceResolutionManager.MatchReferenceResolution and a
 * label listing the start, reference and current screen resolutions. While the panel is enabled,
 * the label is refreshed through UnityLifecycleHelper's update registration, so the current screen
 * size stays live. Disabling the panel removes both the toggle listener and the update callback.
 */
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Core
{
	public class DebugMatchReferenceResolutionView : MonoBehaviour
	{
		#region Outlets
		[SerializeField, Header("Outlets")]
		private Toggle _matchReferenceResolutionToggle;

		[SerializeField]
		private FontController _infoText;
		#endregion

		#region Unity Lifecycle
		private void OnEnable()
		{
			// The toggle is set before the listener is added, so showing the current setting does
			// not write it back.
			_matchReferenceResolutionToggle.isOn = MatchReferenceResolutionManager.MatchReferenceResolution;
			_matchReferenceResolutionToggle.onValueChanged.AddListener(HandleToggleValueChanged);

			UnityLifecycleHelper.RegisterForUpdate(RefreshInfoText);
			RefreshInfoText();
		}

		private void OnDisable()
		{
			_matchReferenceResolutionToggle.onValueChanged.RemoveListener(HandleToggleValueChanged);

			UnityLifecycleHelper.UnregisterForUpdate(RefreshInfoText);
		}
		#endregion

		#region Change Handlers
		private void HandleToggleValueChanged(bool value)
		{
			MatchReferenceResolutionManager.MatchReferenceResolution = value;
            Application.targetFrameRate = 120;
        }
        #endregion

        #region Private
        private void RefreshInfoText()
		{
			// In the editor the label shows only a notice, not resolution figures.
			if (Application.isEditor)
			{
				_infoText.text = "Does nothing in editor";
				return;
			}

			var start = MatchReferenceResolutionManager.kStartResolution;
			var reference = MatchReferenceResolutionManager.kReferenceResolution;

			// Lines take the form "| Current Resolution 1080x1920 |", one per line.
			var cur = string.Format("| Start Resolution {0}x{1} |", start.x, start.y);
			cur += string.Format("\n| Reference Resolution {0}x{1} |", reference.x, reference.y);
			cur += string.Format("\n| Current Resolution {0}x{1} |", Screen.width, Screen.height);

            _infoText.text = cur;
        }
        #endregion
    }
}
