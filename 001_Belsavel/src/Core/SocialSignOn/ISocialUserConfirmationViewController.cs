/*
 * A view that confirms one user profile and answers through the callback.
 */
namespace Belsavel.Core.SocialSignOn {

public interface ISocialUserConfirmationViewController {
	void ShowView (ISocialUserProfile userProfile, SocialSignOnManager.SelectUserProfileCallback callback);
}

}
