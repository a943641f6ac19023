/*
 * Defines one selectable recipient row. A read-only struct carries a friend's name and Fbuid, a
 * config bundles that data with a delegate and the initial tick state, and a MonoBehaviour
 * displays them. Configure copies the config onto the label and toggle and starts loading the
 * profile picture. The toggle callback reports the row's Index and new state to the delegate from
 * the most recent Configure.
 */
using System;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.UI;
using Belsavel.Social;

namespace Belsavel.Game.Social
{
    #region ISocialRequestRecipientRowData
    public struct SocialRequestRecipientRowViewData : ISocialRequestRecipientRowViewDataSource
    {
        string _name;
        string _fbuid;

        public SocialRequestRecipientRowViewData(string name, string fbuid)
        {
            _name = name;
            _fbuid = fbuid;
        }

        public string Name
        {
            get { return _name; }
        }

        public string Fbuid
        {
            get { return _fbuid; }
        }
    }
    #endregion

    #region SocialRequestRecipientRowViewConfig
    public class SocialRequestRecipientRowViewConfig
    {
        public ISocialRequestRecipientRowViewDataSource rowViewDataSource;
        public ISocialRequestRecipientRowViewDelegate rowViewDelegate;
        public bool isSelected;
    }
    #endregion

    public class SocialRequestRecipientRowView : MonoBehaviour, IConfigurable<SocialRequestRecipientRowViewConfig>, ICollectionViewElement
    {
        #region Inspector
        [SerializeField] FontController _nameLabel;
        [SerializeField] Image _profileImage;
        [SerializeField] Sprite _defaultSpriteImage;
        [SerializeField] Toggle _toggle;
        #endregion

        ISocialRequestRecipientRowViewDelegate _viewDelegate;

        #region ICollectionViewElement
        public int Index { get; set; }
        #endregion

        #region IConfigurable
        public void Configure(SocialRequestRecipientRowViewConfig config)
        {
            _viewDelegate = config.rowViewDelegate;

            _nameLabel.text = config.rowViewDataSource.Name;
            _toggle.isOn = config.isSelected;


            // The default sprite goes back first so a recycled row does not keep the previous
            // friend's picture while the download runs, or for good when the Fbuid is empty.
            _profileImage.sprite = _defaultSpriteImage;
            if (!string.IsNullOrEmpty(config.rowViewDataSource.Fbuid))
            {
                // The coroutine runs on this component, so Unity stops it if the GameObject is
                // disabled or destroyed before the image arrives.
                StartCoroutine(
                    FacebookHelper.Instance.DownloadProfileImageForFbuid(
                        config.rowViewDataSource.Fbuid, "square", _profileImage
                    )
                );
            }
        }
        #endregion

        #region UI Callbacks
        /// <summary>
        /// Index is set by the collection view, so the delegate receives the row's position in its
        /// list, not a friend id.
        /// </summary>
        public void OnRecipientRowSelected(Toggle toggle)
        {
            _viewDelegate.OnRowSelected(Index, toggle.isOn);
        }
        #endregion
    }
}
