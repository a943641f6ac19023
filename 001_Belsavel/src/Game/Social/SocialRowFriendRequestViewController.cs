/*
 * Backs one received item request row. It pairs the request message with the sender's profile and
 * the item loaded by the message's item id, and keeps the request's state in two flags, ignored
 * and accepted. The row view reads its text from properties here that choose wording from those
 * flags, and it sends taps back through the delegate methods. Each tap asks the gifting model to
 * ignore or accept this single request. A success callback with a positive count sets the matching
 * flag, clears the other, and raises DataSourceUpdated so the view redraws.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Items;
using Belsavel.Social;
using Belsavel.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Game.Social
{
    public class SocialRowFriendRequestViewController : ISocialRowFriendRequestViewDataSource, ISocialRowFriendRequestViewDelegate, ISocialRowViewController<SocialRowFriendRequestViewConfig>
    {	 
        IAppFriendProfileData _friendData;
        ReceivedRequestMessage _requestMessage;
        ISocialGiftAppItem _requestItem;

		public SocialRowFriendRequestViewController(
			ReceivedRequestMessage requestMessage,
			IAppFriendProfileData friendProfileData
        )
        {
            _requestMessage = requestMessage;
            _friendData = friendProfileData;
            _requestItem = ItemFactory.LoadById<ISocialGiftAppItem>(_requestMessage.itemId);
            // Both flags start false, which is the pending state where the view enables both
            // buttons.
            IsRequestIgnored = false; 
            IsRequestAccepted = false;
        }

        #region ISocialRowViewController

        public SocialRowFriendRequestViewConfig GetConfiguration()
        {
            return new SocialRowFriendRequestViewConfig()
            {
                viewDataSource = this,
                viewDelegate = this
            };
        }

        public string GetElementName()
        {
            return "SocialRowFriendRequestView";
        }

        #endregion

        #region ISocialRowFriendRequestView

        public event Action DataSourceUpdated;

        public string Name {get { return _friendData.Name; }}
        public string LevelInfo {get { return _friendData.LevelString; }}
        public string FriendFbuid { get { return _friendData.Fbuid; } }
        /// <summary>
        /// The branches follow the view's order: accepted, then ignored, then the pending text
        /// built from the item name.
        /// </summary>
        public string Description
        {
            get 
            {
                if (IsRequestAccepted)
                {
                    return AppSharedStrings.SocialFriendRowDescriptionSent;    
                }
                else if(IsRequestIgnored)
                {
                    return AppSharedStrings.SocialFriendRowDescriptionIgnored;    
                }

                string itemName = _requestItem.Item.Name;
                return string.Format(AppSharedStrings.SocialFriendRowRequestDescriptionInfo, itemName);
            }
        }

        public string IgnoreButton
        {
            get
            {
                return IsRequestIgnored ?
                    AppSharedStrings.SocialFriendRowIgnoredButtonLabel
                    : AppSharedStrings.SocialFriendRowIgnoreButtonLabel;
            }
        }

        public string SendButton
        {
             get
            {
                return IsRequestAccepted ?
                    AppSharedStrings.SocialFriendRowSentButtonLabel
                    : AppSharedStrings.SocialFriendRowSendButtonLabel;
            }
        }

        public bool IsRequestIgnored { get; private set; }

        public bool IsRequestAccepted { get; private set; }

        #endregion

		#region ISocialRowFriendRequestDelegate
		/// <summary>
		/// The request id comes from this controller's own message, whatever index the row passes.
		/// </summary>
		public void IgnoreRequestTapped(int index)
        {
            List<string> requestIds = new List<string>();
            requestIds.Add(_requestMessage.requestId);

            // Local state changes only in the success callback, not when the call is made.
            FBGiftingModel.Instance.IgnoreRequests(requestIds, IgnoreRequestSuccess);
		}

		public void AcceptItemRequestTapped(int index)
        {
            List<string> requestIds = new List<string>();
            requestIds.Add(_requestMessage.requestId);

            // AcceptRequestFailed is empty, so a failed accept leaves the row in its pending
            // state.
            FBGiftingModel.Instance.AcceptRequests(requestIds, null, "Accept", null, AcceptRequestSuccess, AcceptRequestFailed);
		}
        #endregion

        #region Data Source Binding

        private void IgnoreRequestSuccess(int count)
        {
            // A count of zero counts as no success here. Count 0 leaves the flags and the view
            // unchanged, and count 1 marks the request ignored.
            if (count <= 0)
            {
                return;
            }

            IsRequestIgnored = true;
            IsRequestAccepted = false;

            // Raised only when a view is subscribed.
            DataSourceUpdated?.Invoke();
        }

        private void AcceptRequestSuccess(int count)
        {
            if (count <= 0)
            {
                return;
            }

            // Setting one flag and clearing the other keeps at most one of them true, which
            // RefreshButtons relies on to pick a single state.
            IsRequestAccepted = true;
            IsRequestIgnored = false;

            DataSourceUpdated?.Invoke();
        }

        private void AcceptRequestFailed()
        {
        }

        #endregion
    }
}
