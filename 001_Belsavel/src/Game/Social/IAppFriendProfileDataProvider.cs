/*
 * Loads friend profile data either by profile id or by Fbuid string.
 */
namespace Belsavel.Game.Social
{
	public interface IAppFriendProfileDataProvider
	{
		IAppFriendProfileData LoadAppUserProfileDataByProfileId (string profileId);
		IAppFriendProfileData LoadAppUserProfileDataByFbuid (string fbuid);
	}
}
