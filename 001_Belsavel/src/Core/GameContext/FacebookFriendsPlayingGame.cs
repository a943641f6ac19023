namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The player's Facebook friends who play the game, keyed by Facebook id; nothing in the game reads it yet.
	/// </summary>
	public class FacebookFriendsPlayingGame : GameContextModel<FacebookFriendPlayingGameDictionaryMessage, FacebookFriendsPlayingGame>
	{
	}
}
