/*
 * Friend row configuration that holds the data sources for both the not-playing and playing cases,
 * plus the row delegate.
 */
namespace Belsavel.Game.Social
{
	public struct SocialRowViewFriendConfig 
	{
		public ISocialRowViewFriendNotPlayingGameDataSource viewFriendNotPlayingGameDataSource;
		public ISocialRowViewFriendDelegate viewDelegate;
		public ISocialRowViewFriendPlayingGameDataSource viewFriendPlayingGameDataSource;
	}
}
