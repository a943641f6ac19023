/*
 * Friend name and an array of profile image URL strings.
 */
namespace Belsavel.Game.Social
{
	public interface ISocialRowViewFriendNotPlayingGameDataSource
	{
		string Name { get; }
		string[] ProfileImageURLS { get; }
	}
}
