/*
 * Presenter for the scratcher HUD button, and also its data source and delegate, backed by the
 * Scratcher mystery-box manager. Configure must hand it the view before Present. While presented,
 * it refreshes the view on level changes and after each scratcher play. Pressing the button opens
 * the scratcher screen immediately.
 */
using Belsavel.Core;
using Belsavel.Game.MysteryBox;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game {
	public class ScratcherHUDViewController : IConfigurable<ScratcherHUDView>, IHUDSubviewPresenter, IScratcherHUDViewDelegate, IScratcherHUDViewDataSource {
		private ScratcherHUDView _view;

		#region IScratcherHUDViewDataSource implementation
		public bool IsLocked {
			get { return !MysteryBoxManager.IsMysteryBoxAvailable; }
		}

		/// <summary>
		/// Locked gives the locked text formatted with the minimum level; an available free play
		/// gives the collect text. Otherwise it returns null, and the view then leaves its label
		/// unchanged.
		/// </summary>
		public string LabelText {
			get {
				if (IsLocked) {
					int minLevel = MysteryBoxManager.MinLevel;
					return string.Format(AppSharedStrings.ScratcherHUDLockedText, minLevel);
				} else if (MysteryBoxManager.IsFreePlayAvailable) {
					return AppSharedStrings.ScratcherHUDCollectText;
				}

				return null;
			} 
		}

		public long TimeRemaining {
			get { return MysteryBoxManager.TimeToNextFreePlay; }
		}

		/// <summary>
		/// Looks the manager up from the factory on every access rather than keeping a reference.
		/// </summary>
		private IMysteryBoxManager MysteryBoxManager {
			get { return MysteryBoxManagerFactory.GetManager(MysteryBoxType.Scratcher); }
		}
		#endregion

		#region IHUDSubviewPresenter implementation

		public void Present() {
			ShowView();
		}

		public void Dismiss() {
			if (_view != null) {
				_view.Hide();
				_view = null;
			}

			UserInfo.OnUserInfoChanged -= HandleOnUserInfoChanged;
			MysteryBoxManager.OnMysteryBoxPlayed -= HandleScratcherPlayed;
		}
		#endregion

		/// <summary>
		/// With no view configured, this returns before subscribing, so nothing is hooked up for
		/// Dismiss to undo.
		/// </summary>
		private void ShowView() {
			if (_view == null) {
				return;
			}

			UserInfo.OnUserInfoChanged += HandleOnUserInfoChanged;
			MysteryBoxManager.OnMysteryBoxPlayed += HandleScratcherPlayed;
			_view.Configure(new ScratcherHUDViewConfig{Delegate = this, DataSource = this});
		}

		private void Refresh() {
			if (_view != null) {
				_view.Refresh();
			}
		}

		public void Configure(ScratcherHUDView view) {
			_view = view;
		}

		public void OnScratcherButtonPressed() {
			ScratcherViewController scratcherViewController = new ScratcherViewController();
			ScratcherViewController.Present(scratcherViewController, ViewPresentation.Immediate);
		}

		private void HandleScratcherPlayed() {
			Refresh();
		}

		/// <summary>
		/// Other user-info changes are ignored; only a level change triggers a refresh.
		/// </summary>
		private void HandleOnUserInfoChanged(UserInfo.UserInfoKeyType updatedKey) {
			if (updatedKey == UserInfo.UserInfoKeyType.Level) {
				Refresh();
			}
		}
	}
}
