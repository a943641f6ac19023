/*
 * A view that shows several user profiles, answers through a selection callback, and is told
 * whether the user will be transferred.
 */
using System.Collections.Generic;

namespace Belsavel.Core.SocialSignOn {

public interface IConflictingSocialUserViewController {
	void ShowView (List<ISocialUserProfile> userProfiles, SocialSignOnManager.SelectUserProfileCallback callback, bool userWillGetTransferred);
}

}
