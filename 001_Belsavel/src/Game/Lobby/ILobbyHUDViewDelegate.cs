/*
 * Actions the lobby HUD view hands back. They cover opening each dialog or store, the left, right,
 * world map and leaderboard buttons, and PresentSubviews, which gets a LobbyHUDSubviews value.
 */
namespace Belsavel.Game.Lobby
{
	public interface ILobbyHUDViewDelegate 
	{
		void OpenProfileDialog();
		void OpenSettingsDialog();
		void OpenSocialDialog ();
		void OnRightButtonPressed ();
		void OnLeftButtonPressed ();
		void OpenPowerUpStoreDialog();
		void OpenKeysStoreDialog();
		void OpenCoinsStoreDialog();
		void OpenGemsStoreDialog();
		void OpenTicketsStoreDialog();
		void OpenAchievementsDialog();
		void OpenCollectiblesDialog();
		void OpenWatchToEarnDialog();
		void OnWorldMapButtonPressed();
		void OnLeaderboardButtonPressed();
		void PresentSubviews (LobbyHUDSubviews subViews);
	}
}
