/*
 * Holds what the in-game HUD shows: room name, character image and instant boost price, plus flags
 * for the avatar view, instant boost, info button, tournament arrow and energy betting.
 */
namespace Belsavel.Game {
    using Belsavel.Game.Bingo;
    using UnityEngine;

    public interface IGameHUDViewDatasource {
        string GameRoomName { get; }
        string CharacterImageName { get; }
		bool ShouldShowCardSelectionAvatarView { get; }
		int InstantBoostPrice { get; }
		bool ShouldShowInstantBoost { get; }
		bool ShouldShowInfoButton { get; }
		bool ShouldShowTournamentArrow { get; }
        bool ShouldShowEnergyBetting { get;  }
    }
}
