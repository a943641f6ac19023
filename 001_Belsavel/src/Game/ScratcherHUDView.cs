/*
 * HUD button for the scratcher. It reads its lock state, label and remaining time from a data
 * source, and sends presses to a delegate. Both are supplied through Configure, which must run
 * before Refresh.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game {
	public class ScratcherHUDView : MonoBehaviour, IConfigurable<ScratcherHUDViewConfig> {
		[SerializeField] private CountdownLabel _countdownLabel;

		[SerializeField] private FontController _label;

		[SerializeField] private CanvasGroup _canvasGroup;

		[SerializeField] private bool _hideWhenLocked;

		private IScratcherHUDViewDelegate _delegate;
		private IScratcherHUDViewDataSource _dataSource;

		public void Configure(ScratcherHUDViewConfig config) {
			_delegate = config.Delegate;
			_dataSource = config.DataSource;
			Refresh();
		}

		public void Refresh() {
			// When the scratcher is locked and _hideWhenLocked is set, the whole group is hidden
			// and nothing else is updated.
			if (_dataSource.IsLocked && _hideWhenLocked) {
				SetCanvasGroupEnabled(false);
				_canvasGroup.interactable = false;
				return;
			}

			SetCanvasGroupEnabled(true);
			// While locked but visible, the view stays shown but cannot be interacted with.
			_canvasGroup.interactable = !_dataSource.IsLocked;

			_label.SetTextIfStringNotNull(_dataSource.LabelText);

			if (_dataSource.TimeRemaining > 0) {
				// Refresh is passed to the countdown as its final callback, so the view can redraw
				// itself from the countdown.
				_countdownLabel.SetupCountdown(_dataSource.TimeRemaining, null, null, Refresh);
			} else {
				_countdownLabel.StopCountdown();
			}
		}

		public void Hide() {
			SetCanvasGroupEnabled(false);
		}

		public void OnButtonPressed() {
			_delegate.OnScratcherButtonPressed();
		}

		private void SetCanvasGroupEnabled(bool enabled) {
			_canvasGroup.gameObject.SetActive(enabled);
		}
	}
}
