// Stand-in for the Google Play Games plugin's saved-game client (GooglePlayGames.BasicApi.SavedGame);
// the game only names the namespace, so the interface is empty.
namespace GooglePlayGames.BasicApi.SavedGame
{
	public partial interface ISavedGameClient
	{
	}
}
