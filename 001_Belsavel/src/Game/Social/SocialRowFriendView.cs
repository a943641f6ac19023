/*
 * Shows a row for friends who do not play, with an optional name and a strip of profile pictures,
 * and forwards invite, profile and gift taps to the delegate. Configure reads the not-playing data
 * source from the shared friend config, loads the pictures, then sets the name if the prefab has a
 * name label. It does not subscribe to updates, so it changes only when Configure runs again.
 */
using Belsavel.Core;
using Belsavel.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.Game.Social
{
	public class SocialRowFriendView : MonoBehaviour, IConfigurable<SocialRowViewFriendConfig>, ICollectionViewElement
    {
        #region Inspector

        [SerializeField]
        FontController _nameLabel;

        [SerializeField]
        Image[] _profileImages;

        [SerializeField]
        Sprite _defaultSpriteImage;

        #endregion

        ISocialRowViewFriendNotPlayingGameDataSource _viewDataSource;
        ISocialRowViewFriendDelegate _viewDelegate;

        #region ICollectionViewElement

        public int Index { get; set; }

        #endregion

        #region IConfigurable
       
        public void Configure(SocialRowViewFriendConfig data)
        {
            _viewDataSource = data.viewFriendNotPlayingGameDataSource;
			_viewDelegate = data.viewDelegate;

            LoadProfileImages();

            // The name label is optional on the prefab, and when it is absent this step is
            // skipped.
            if (_nameLabel != null)
            {
                _nameLabel.text = _viewDataSource.Name;
            }
        }

        #endregion
       
        #region UI Callbacks
        public void OnInviteTapped()
        {
            _viewDelegate.InviteTapped();
        }

        public void OnProfileViewTapped()
        {
            _viewDelegate.ProfileViewTapped();
        }

        public void OnGiftTapped()
        {
            _viewDelegate.GiftTapped();
        }

        #endregion

        private void LoadProfileImages()
        {
            // The loop covers the shorter of the URL array and the image slots. With 5 URLs and 3
            // images only the first 3 URLs are used. With 2 URLs and 3 images the third image is
            // left as it was.
            for (int i = 0, c = Math.Min(_viewDataSource.ProfileImageURLS.Length, _profileImages.Length); i < c; i++)
            {
                string url = _viewDataSource.ProfileImageURLS[i];
                Image imageComponent = _profileImages[i];

                // Each used slot gets the default sprite first, so a slot with an empty URL shows
                // the default rather than an earlier picture.
                imageComponent.sprite = _defaultSpriteImage;
                if (string.IsNullOrEmpty(url))
                {
                    continue;
                }

                imageComponent.AsyncLoadSpriteFromURL(url, null, false, true);
            }
        }
    }
}
