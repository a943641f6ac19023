/*
 * Backs one gift row. It holds the received gift message and the item loaded by its item id,
 * supplies the row's text, image and button state, and handles the accept tap. Accepting calls the
 * gifting model. On a success callback with a non-negative count, the button is disabled and
 * DataSourceUpdated tells any subscribed view to refresh, which switches the description to the
 * accepted wording. GetConfiguration gives the view this one object as both data source and
 * delegate.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Items;
using Belsavel.Social;
using Belsavel.UI;
using System;
using UnityEngine;

namespace Belsavel.Game.Social
{
    public class SocialRowFriendGiftViewController : ISocialRowFriendGiftViewDataSource, ISocialRowFriendGiftViewDelegate, ISocialRowViewController<SocialRowFriendGiftViewConfig>
    {	 
        ISocialGiftAppItem _giftItem;
        GiftMessage _giftMessage;

		public SocialRowFriendGiftViewController(GiftMessage gift)
        {
            // The button starts enabled. Only HandleSuccessfulGiftSend sets it to false, and
            // nothing here sets it back.
            GiftButtonEnabled = true;
            _giftMessage = gift;
            _giftItem = ItemFactory.LoadById<ISocialGiftAppItem>(_giftMessage.itemId);
        }

        #region ISocialRowViewController

        public SocialRowFriendGiftViewConfig GetConfiguration()
        {
            return new SocialRowFriendGiftViewConfig()
            {
                viewDataSource = this,
                viewDelegate = this
            };
        }

        public string GetElementName()
        {
            return "SocialRowFriendGiftView";
        }

        #endregion

        #region ISocialRowFriendGiftView

        public event Action DataSourceUpdated;

        public string GiftImage { get { return _giftItem.Image; } }

        public string GiftDescription
        {
            get
            {
                if (GiftButtonEnabled)
                {
                    // The format arguments are the sender name, the item quantity and the item
                    // name, in that order.
                    return string.Format(AppSharedStrings.SocialFriendRowGiftDescriptionFormat, 
                        _giftMessage.senderFBName, _giftItem.Item.Quantity, _giftItem.Item.Name
                    );
                }
                else
                {
                    return string.Format(AppSharedStrings.SocialFriendRowGiftAcceptedDescriptionFormat,
                        _giftMessage.senderFBName
                    );
                }
            }
        }

        public string GiftButtonDescription
        {
            get
            {
                return GiftButtonEnabled ? 
                    AppSharedStrings.SocialFriendRowButtonEnabledDescription : 
                    AppSharedStrings.SocialFriendRowButtonDisabledDescription;
            }
        }

        public bool GiftButtonEnabled { get; private set; }

        #endregion

        #region ISocialRowFriendGiftDelegate

        public void GiftAcceptTappedOnIndex(int index)
        {
            // Only this controller's gift id is sent, whatever index the row passes, and the
            // progress callback does nothing.
            FBGiftingModel.Instance.AcceptGifts(new string[] { _giftMessage.giftId }, (count, index2) => { }, 
                null, "Accept", null, HandleSuccessfulGiftSend, null);
        }

        private void HandleSuccessfulGiftSend(int count)
        {
            // Zero counts as success here, and only negative counts are ignored. A count of 0
            // therefore disables the button, while the request rows treat 0 as no success.
            if (count < 0)
            {
                return;
            }

            GiftButtonEnabled = false;
            // Notifies the view only if one is still listening.
            Action handler = DataSourceUpdated;
            if (handler != null)
            {
                handler();
            }
        }

        #endregion
    }
}
