/*
 * Display data for one lobby room: tag, mastery and tutorial flags, name strings, a float slider
 * ratio, collectibles text, and two per-index queries for the mastery star icons.
 */
using Belsavel.Game.RoomMastery;

namespace Belsavel.Game.Lobby
{
	public interface ILobbyRoomViewDataSource
	{
		bool ShouldShowNewTag { get; }
		bool ShouldShowMastery { get; }
		bool IsRoomInteractable { get; }
		string RoomDisplayName { get; }
		string CharacterImageName { get; }
		float MasterySliderRatio { get; }
		string CollectiblesProgressText { get; }
		bool ShouldShowTutorialArrow { get; }
		bool IsStarActiveAtIndex (int index);
		bool IsNextMasteryStarProgressBarIconActiveAtIndex (int index);
	}
}
