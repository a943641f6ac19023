/*
 * Values the lobby HUD view reads: the user name and Facebook id, a trigger name, a scrolling
 * flag, and paired strings and flags for the quest and social badges and the sale containers.
 */
namespace Belsavel.Game.Lobby
{
	public interface ILobbyHUDViewDataSource 
	{
		string UserNameText { get; }
		string FacebookUserId { get; }
		string LobbyTypeTriggerName { get; }
		bool IsScrollingEnabled { get; }
		string UnseenQuestCompleteString { get; }
		bool ShowUnseenQuestComplete { get; }
		string SocialBadgeCountString { get; }
		bool ShowSocialBadge { get; }

		// Sale
		bool ShouldShowGemSaleContainer { get; }
		bool ShouldShowCoinSaleContainer { get; }
	}
}
