/*
 * Shows a friend who plays the game: profile picture, name, level, bingo count, cards played and a
 * gift button. The same config type also carries the not-playing data source used by other rows,
 * so Configure returns early when the playing-game source is missing. Otherwise it stores the
 * source, delegate and profile, subscribes to DataSourceUpdated, starts the picture download and
 * fills the labels. Later updates only re-run Refresh, and Dispose removes the subscription.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	public class SocialRowFriendPlayingGameView : MonoBehaviour, IConfigurable<SocialRowViewFriendConfig>, IDisposable,  ICollectionViewElement
    {
        #region Inspector

        [SerializeField]
        Image _profileImage;

        [SerializeField]
        FontController _nameLabel;

        [SerializeField]
        FontController _levelLabel;

        [SerializeField] 
        FontController _bingosLabel;

        [SerializeField] 
        FontController _cardsPlayedLabel;

        [SerializeField]
        Button _giftButton;

        #endregion

        #region Internal variables

        IAppFriendProfileData _friendProfileData;
        ISocialRowViewFriendPlayingGameDataSource _viewDataSource;
        ISocialRowViewFriendDelegate _viewDelegate;

        #endregion

		#region IConfigurable

		public void Configure(SocialRowViewFriendConfig data)
        {
			// On this early return nothing is stored or subscribed, so a later Dispose finds a
			// null source and does nothing.
			if (data.viewFriendPlayingGameDataSource == null)
			{
				return;
			}

			_viewDataSource = data.viewFriendPlayingGameDataSource;
			_viewDelegate = data.viewDelegate;
			// The profile object is captured once here and Refresh reads it. If the data source
			// later returns a different profile object, it is not picked up until Configure runs
			// again.
			_friendProfileData = _viewDataSource.FriendProfileData;

			AddListeners();

			if (!string.IsNullOrEmpty(_friendProfileData.Fbuid))
			{
                StartCoroutine(
                    Belsavel.Social.FacebookHelper.Instance.DownloadProfileImageForFbuid(
                        _friendProfileData.Fbuid, "square", _profileImage
                    )
                );
			}

			// Refresh runs after the subscription and download start, and needs _friendProfileData
			// set above.
			Refresh();
		}

		#endregion

		#region IDisposable

		public void Dispose()
		{
			RemoveListeners();
		}

		#endregion

		#region Data Source Binding

		void AddListeners()
		{
			_viewDataSource.DataSourceUpdated += HandleDataSourceUpdated;
		}

		void RemoveListeners()
		{
			if (_viewDataSource == null)
			{
				return;
			}
			_viewDataSource.DataSourceUpdated -= HandleDataSourceUpdated;
		}

		void HandleDataSourceUpdated()
		{
			Refresh();
		}

		#endregion

		#region ICollectionViewElement

		public int Index { get; set; }

		#endregion

		#region UI Callbacks
		public void OnSendGiftPressed()
		{
			_viewDelegate.GiftTapped();
		}

		public void OnViewProfilePressed()
		{
			_viewDelegate.ProfileViewTapped();
		}

		#endregion

		#region Private methods

		private void Refresh()
        {
			_nameLabel.text = _friendProfileData.Name;
            _levelLabel.text = _friendProfileData.LevelString;
			// The counts use plain ToString formatting, with no digit grouping.
			_bingosLabel.text = _friendProfileData.Bingos.ToString();
			_cardsPlayedLabel.text = _friendProfileData.CardsPlayed.ToString();
            _giftButton.interactable = _viewDataSource.GiftButtonEnabled;     
        }

		#endregion
    }
}
