/*
 * Backs the invite-friends row. It supplies an empty name and up to five profile image URLs of
 * invitable friends, and handles the invite tap by opening an app invite with the app link and
 * preview image from the shared constants. Profile and gift taps return at once. A successful
 * invite presents a confirmation message dialog, and failure and cancel do nothing.
 */
using Belsavel.Core;
using Belsavel.Social;
using Belsavel.UI;
using S8Linq = Belsavel.LorreNo.IEnumerableExtensions;
using System.Collections.Generic;

namespace Belsavel.Game.Social
{
    public class SocialRowInviteFriendsViewController : ISocialRowViewFriendDelegate, ISocialRowViewFriendNotPlayingGameDataSource, ISocialRowViewController<SocialRowViewFriendConfig>
    {	        
        const int kInvitableFriendImageUrls = 5;

        public SocialRowInviteFriendsViewController()
        {
            // Starting with an empty array gives the view a valid Length, so no images are drawn
            // before SetProfileImageURLS is called.
            ProfileImageURLS = new string[0];
        }

        #region ISocialRowViewController

        public SocialRowViewFriendConfig GetConfiguration()
        {
            return new SocialRowViewFriendConfig()
            {
                viewFriendNotPlayingGameDataSource = this,
                viewDelegate = this
            };
        }

        public string GetElementName()
        {
            return "SocialRowInviteFriendsView";
        }

        #endregion

        #region ISocialRowViewFriendData

        public string Name { get { return string.Empty; } }

        public string [] ProfileImageURLS { get; private set; }

        public void SetProfileImageURLS(List<string> invitableFriendImageURLS)
        {
            // At most kInvitableFriendImageUrls entries are kept, in list order. With 8 URLs the
            // first 5 are kept, and with 3 all 3 are kept.
            ProfileImageURLS = S8Linq.ToArray(S8Linq.Take(invitableFriendImageURLS,kInvitableFriendImageUrls));
        }
        #endregion

        #region ISocialRowViewFriendDelegate

        public void InviteTapped()
        {
            FacebookHelper.Instance.AppInvite(
                GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FbAppInviteAppLinkUrl,
                GameContextModel<Belsavel.Core.AppConstants.ISharedConstants, Belsavel.Core.AppConstants.SharedConstants>.Instance.FbAppInvitePreviewImageUrl,
                AppInviteSuccess,
                AppInviteFailed,
                null,
                AppInviteCanceled
            );
        }

        public void ProfileViewTapped()
        {
            return;
        }

        public void GiftTapped()
        {
            return;
        }

        #endregion

        private void AppInviteSuccess()
        {
            var button = AppSharedStrings.GeneralTextContinue;
            // The confirmation uses the MessageDialog prefab with a single continue button and no
            // button image.
            var controller = new MessageViewController(
                AppSharedStrings.InvitationConfirmationHeader,
                AppSharedStrings.InvitatoinConfirmationMessage,
                "MessageDialog",
                button,
                buttonImage: null
            );
            MessageViewController.Present(controller);
        }

        private void AppInviteFailed(string message)
        {

        }

        private void AppInviteCanceled()
        {

        }
    }
}
