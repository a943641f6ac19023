/*
 * Describes one game room's setup and rules: identity and unlock level, art, audio and display
 * names, win patterns, currency costs, card and auto-daub pricing by card count, energy bet
 * rewards and thresholds, experience and cash per action, and power-up cooldowns. Card cost and
 * energy reward take both the card count and the energy bet per card, so a caller must know both
 * to price a selection.
 */
namespace Belsavel.Game {
	using Belsavel.Game.Collectibles;
	using Belsavel.Shop;
	using UnityEngine;
	using Belsavel.Core;
    using Belsavel.Currency;

    public interface IRoom {
        int RoomId { get; }
        int WorldId { get; }
        int MinLevel { get; }
        int GameTypeId { get; }
        string VoicePrefix { get; }
        string Background { get; }
        string BackgroundMusic { get; }
        int[] WinPatternIds { get; }
        string CharacterImageName { get; }
		string LobbyPrefabName { get; }
        string LevelUpImage { get; }
		string DisplayName { get; }
		LobbyBackgroundType LobbyBackgroundType { get; }
        int DisplayOrder { get; }
        bool IsUnlocked { get; }
        string GameCardImage { get; }
        string BingoButtonFrameImage { get; }
        string CollectionCardImage { get; }
        Color32 Color { get; }
        string BoardTextureName { get; }

        //Fake currency related
        ICurrencyCost BuyMoreBallsCurrencyCost { get; }
        int BuyMoreBallsFavorCostIncrement { get; }
        ICurrencyCost BuyInstantBoostCurrencyCost{ get; }
		int BuyInstantBoostCostIncrement { get; }

        //Card cost schedule related
        CardCost[] CardCostSchedule { get; }
        ICurrencyCost GetCardCostForCardCount(int cardCount, int energyBetPerCard);
        ICurrencyCost GetAutoDaubCostForCardCount(int cardCount);
        bool IsMegaBingo(int numberOfCardsBingoed);
		int GetEnergyRewardForCardCount(int cardCount, int energyBetPerCard);
		int GetEnergyBetMultipliersThresholdAtIndex(int index);
		/// <summary>
		/// The starting bet per card depends on the user's ticket count, passed as a long.
		/// </summary>
		int GetEnergyBetPerCardStartingValue(long userTicketCount);
		int EnergyBetMultipliersThresholdsCount { get; }

        int MaxCardSelections { get; }

        int WinPatternGroupCount { get; }
        int[] WinPatternForGroup(int groupIndex);

        //Experience per action
        int ExperiencePerValidDaub { get; }
		int CashPerValidDaub { get; }
		int RoomSpecificAddCashBonusAmount { get; }
        int CashPerBingoedWinPattern { get; }
        int ExperiencePerGame { get; }
        int CashPerGame { get; }

        Schedule<int, float> PowerUpCooldownSchedule { get; }
        string PackageName { get; }
    }
}
