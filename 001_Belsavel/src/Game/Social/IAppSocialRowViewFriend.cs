/*
 * Adds an Fbuid to the name and image URLs of the not-playing friend row data source.
 */
namespace Belsavel.Game.Social 
{
	public interface IAppSocialRowViewFriend : ISocialRowViewFriendNotPlayingGameDataSource
	{
		string Fbuid { get; }
	}
}
