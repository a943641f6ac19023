/*
 * Animates a tray holding a cross-promo button and a rewarded-video button. While the tray is
 * active and enabled, each visibility change from either button picks the animator's one-ad or
 * two-ad state from the visible count. The _expanded flag is mirrored into the animator's Expanded
 * bool.
 */
using UnityEngine;
using Belsavel.UI;
using Belsavel.Ads;
using Belsavel.Game.RewardedVideoAds;

namespace Belsavel.Game
{
	public class LobbyAdTray : MonoBehaviour
	{
		private const string kOneAdState = "OneAdState";
		private const string kTwoAdState = "TwoAdState";
		private const string kExpanded = "Expanded";

		[SerializeField] private XPromoButton _xpromoButton;
		[SerializeField] private RewardedVideoAdsIcon _watchToEarnButton;
		[SerializeField] private Animator _animator;

		/// <summary>
		/// Kept across disable and enable; OnEnable reapplies it through Refresh.
		/// </summary>
		private bool _expanded = false;

		void Awake()
		{
			_xpromoButton.VisibilityUpdated += HandleVisibilityUpdate;
			// Events arriving while the tray is disabled are ignored by HandleVisibilityUpdate,
			// and OnEnable brings the state up to date.
			_watchToEarnButton.VisibilityUpdated += HandleVisibilityUpdate;
		}

		void OnEnable()
		{
			Refresh();
		}

		void OnDestroy()
		{
			_xpromoButton.VisibilityUpdated -= HandleVisibilityUpdate;
			_watchToEarnButton.VisibilityUpdated -= HandleVisibilityUpdate;
		}

		public void Expand()
		{
			_expanded = true;
			RefreshTrayState();
		}

		public void Collapse()
		{
			_expanded = false;
			RefreshTrayState();
		}

		public void OnExpandPress()
		{
			// toggle
			_expanded = !_expanded;
			RefreshTrayState();
		}

		void HandleVisibilityUpdate(bool itemVisible)
		{
			if (this.isActiveAndEnabled)
			{
				Refresh();
			}
		}

		void Refresh()
		{
			RefreshButtonState();
			RefreshTrayState();
		}

		void RefreshButtonState()
		{
			int visibleButtons = 0;
			if (_xpromoButton.IsVisible)
				++visibleButtons;
			if (_watchToEarnButton.IsVisible)
				++visibleButtons;
			
			switch (visibleButtons)
			{
				// Zero visible buttons also uses the one-ad state; the opposite trigger is reset
				// first so a pending one cannot fire afterwards.
				case 0:
				case 1:
					_animator.ResetTrigger(kTwoAdState);
					_animator.SetTrigger(kOneAdState);
					break;
				case 2:
					_animator.ResetTrigger(kOneAdState);
					_animator.SetTrigger(kTwoAdState);
					break;
			}
		}

		void RefreshTrayState()
		{
			_animator.SetBool(kExpanded, _expanded);
		}
	}
}
