/*
 * Exposes game-balance values from a protobuf AppConstantsMessage held in Data, mostly through
 * pass-through getters. Most getters dereference Data with no check, so they need the message to
 * be loaded; IsAvailable tests for that. A few getters instead fall back to built-in defaults when
 * Data is null or a value is non-positive or empty. Prefab names are looked up in maps keyed by
 * cards per page, with fixed fallback names. The FTUE game data is built once and cached, and
 * several values are fixed in code and ignore Data.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
	/// Contains constants related to game balance. These
	/// should be overriden by protobuf data.
	public class AppConstants : GameContextModel<AppConstantsMessage, AppConstants>
	{
		private const string  kDefaultWheelPrefabName           = "WheelContainerSingleCard";
		private const string  kDefaultCardCollectionPrefabName  = "CardCollectionSingleCard";		
		/// <summary>
		/// Cache for FTUEGameData; built on first access and never rebuilt.
		/// </summary>
		private GameData _ftueGameData;
				
		/// <summary>
		/// Fallback for PowerUpChargeAmountPerDaub when no data is loaded or the loaded value is
		/// zero or negative.
		/// </summary>
		private int _defaultPowerUpChargeAmountPerDaub = 112000;
		
		/// <summary>
		/// Fallback for PowerUpChargeRequiredPerLevel, with one entry per level. The same array
		/// instance is returned every time it is used, so writing into the returned array alters
		/// later results.
		/// </summary>
		private int[] _defaultPowerUpChargeRequiredPerLevel = new int[] { 112000, 448000, 896000 };
				
		/// <summary>
		/// Plain pass-through getters like this one read Data without a null check, so they throw
		/// if no message has been loaded.
		/// </summary>
		public long InvalidBingoDelay
		{
			get { return Data.invalidBingoDelay; }
		}

		public int CountdownMaxSoundNumber
		{
			get { return Data.countdownMaxSoundNumber; }
		}

		public int GameInitialDelay
		{
			get { return Data.gameInitialDelay; }
		}

		public int LevelUpDialogMinLevel
		{
			get { return Data.levelUpDialogMinLevel; }
		}

		public int CountdownStartsAtBingosRemaining
		{
			get { return Data.countdownStartsAtBingosRemaining; }
		}
		
		public int FewBingosRemainingNoticeGap
		{
			get { return Data.fewBingosRemainingNoticeGap; }
		}
		
		public int FewBingosRemainingNoticeLength
		{
			get { return Data.fewBingosRemainingNoticeLength; }
		}

		public int ExtraBallsCountDown
		{
			get { return Data.extraBallsCountDown; }
		}

		public int ExtraBallsCount
		{
			get { return Data.extraBallsCount; }
		}

		public int ExtraBallsUpsellItemId
		{
			get { return Data.extraBallsUpsellItemId; }
		}

		public int ExtraBallsMinLevel
		{
			get { return Data.extraBallsMinLevel; }
		}

		public float PostGameViewDelay
		{
			get { return Data.postGameViewDelay; }
		}

		public float MinimumCountdownTime
		{
			get { return Data.minimumCountdownTime; }
		}

		public float MaximumCountdownTime
		{
			get { return Data.maximumCountdownTime; }
		}

		public int AutoDaubFeatureMinLevel
		{
			get { return Data.autoDaubFeatureMinLevel; }
		}

		public long DailyBonusInterval
		{
			get { return Data.dailyBonusInterval; }
		}

		public int InitialDailyBonus
		{
			get { return Data.initialDailyBonus; }
		}

		public int FTUETutorialId
		{
			get { return Data.ftueTutorialId; }
		}

		public int BingoHintsTutorialId
		{
			get { return Data.bingoHintsTutorialId; }
		}

		public int BingoHintsDisabledTutorialId
		{
			get { return Data.bingoHintsDisabledTutorialId; }
		}

		public int WorldMapIntroTutorialId
		{
			get { return Data.worldMapIntroTutorialId; }
		}

		public int SlotsIntroTutorialId
		{
			get { return Data.slotsIntroTutorialId; }
		}

		public int DummyTournamentRoomId
		{
			get { return Data.dummyTournamentRoomId; }
		}

		public long TournamentLeaderboardsUpdateBufferTime
		{
			get { return Data.tournamentLeaderboardsUpdateBufferTime; }
		}

		public int FlashTournamentGroupId
		{
			get { return Data.flashTournamentGroupId; }
		}

		public int FacebookFriendUpdateInterval
		{
			get { return Data.facebookFriendUpdateInterval; }
		}
    
        public string CollectionIconFormat
        {
            get { return Data.collectionIconFormat; }
        }
        
        public string CollectionSilhouetteIconFormat
        {
            get { return Data.collectionSilhouetteIconFormat; }
        }
    
        public bool ShouldShowFlashingTilesToggle
        {
            get { return Data.shouldShowFlashingTilesToggle; }
        }

		public int PowerUpChargeAmountPerDaub
		{
			get
			{
				// Example: a loaded value of 0 or -5 yields 112000, while 50000 is returned as is.
				if (Data == null || Data.powerUpChargeAmountPerDaub <= 0)
				{
					return _defaultPowerUpChargeAmountPerDaub;
				}

				return Data.powerUpChargeAmountPerDaub;
			}
		}

		public int TicketsCurrencyId
		{
			// Unlike most getters, returns 0 instead of throwing when no data is loaded.
			get { return Data == null ? 0 : Data.ticketsCurrencyId; }
		}

		public int KeysCurrencyId
		{
			get { return Data == null ? 0 : Data.keysCurrencyId; }
		}

		public int[] PowerUpChargeRequiredPerLevel
		{
			get
			{
				// An empty array from the message counts as unset and yields the three-level
				// default.
				if (Data == null || Data.powerUpChargeRequiredPerLevel.Length == 0)
				{
					return _defaultPowerUpChargeRequiredPerLevel;
				}

				return Data.powerUpChargeRequiredPerLevel;
			}
		}

		public int InstantBoostFeatureMinLevel
		{
			get { return Data.instantBoostFeatureMinLevel; }
		}

		public int CardsPerPage
		{
			get { return Data.cardsPerPage; }
		}
		
		public int CardsPerRow
		{
			get { return Data.cardsPerRow; }
		}
		
		public string WheelPrefabName(int cardsPerPage)
		{
			// A missing map or an absent key falls back to the default. For example, a map holding
			// only key 2, asked for cardsPerPage 4, returns WheelContainerSingleCard.
			if (Data.wheelPrefabNames != null && Data.wheelPrefabNames.data.ContainsKey(cardsPerPage))
			{
				return Data.wheelPrefabNames.data[cardsPerPage];
			}
			
			return kDefaultWheelPrefabName;
		}
		
		public string CardCollectionPrefabName(int cardsPerPage)
		{
			// Same lookup rule as WheelPrefabName, with CardCollectionSingleCard as the fallback.
			if (Data.cardCollectionPrefabNames != null && Data.cardCollectionPrefabNames.data.ContainsKey(cardsPerPage))
			{
				return Data.cardCollectionPrefabNames.data[cardsPerPage];
			}
			
			return kDefaultCardCollectionPrefabName;
		}

		public static bool IsAvailable()
		{
			// Checks both that the singleton exists and that it holds data, so callers can test
			// before touching getters that need Data.
			return IsInstantiated() && Instance.HasData();
		}

		public bool ShouldShowCardsPerPageSetting
		{
			// Reads through the nested settings message, so that message must be present as well
			// as Data.
			get { return Data.cardsShownPerPageSettingsMessage.shouldShowCardsPerPageSetting; }
		}

		public int CardsShownPerPageMin
		{
			get { return Data.cardsShownPerPageSettingsMessage.cardsShownPerPageMin; }
		}

		public int CardsShownPerPageMax
		{
			get { return Data.cardsShownPerPageSettingsMessage.cardsShownPerPageMax; }
		}
		
		public string CardsShownPerPageLabelTextKey
		{
			get { return Data.cardsShownPerPageSettingsMessage.cardsShownPerPageLabelTextKey; }
		}

		public int FavorPerMysteryChestKey
		{
			get
			{
				// Zero, negative or absent values become 1.
				if (Data == null || Data.favorPerMysteryChestKey <= 0)
				{
					return 1;
				}

				return Data.favorPerMysteryChestKey;
			}
		}

		public int MaxCollectiblesPerRoom
		{
			// Fixed in code and not taken from Data, like IsFacebookSupported and the three id
			// getters below that return 1.
			get { return 24; }
		}

		public bool IsFacebookSupported
		{
			get { return true; }
		}

		public int FbTimeLimitPerRequest
		{
			get { return Data.fbTimeLimitPerRequest; }
		}

		public int FbGiftKeysItemId
		{
			get { return Data.fbGiftKeysItemId; }
		}

		public int FbGiftPowerUpItemId
		{
			get { return Data.fbGiftPowerUpItemId; }
		}

		public int FbFriendProfileCollectionCompleteWorldId
		{
			get { return 1; }
		}

		public int DefaultTournamentGroupId
		{
			get { return 1; }
		}

		public int DefaultTournamentTimerGroupId
		{
			get { return 1; }
		}

		public GameData FTUEGameData
		{
			get
			{
				// Wraps Data.FTUEGameData on first access. Later changes to Data are not
				// reflected, because the cached wrapper is kept.
				if (_ftueGameData == null)
				{
					_ftueGameData = new GameData(Data.FTUEGameData);
				}
				return _ftueGameData;
			}
		}

		public int BingoHintsStartAtRemainingPercentage
		{
			get { return Data.bingoHintsStartsAtRemainingPercentage; }
		}

		public int BingoHintsMaxLevel
		{
			get { return Data.bingoHintsMaxLevel; }
		}

		public int LTEDialogPopupCooldown
		{
			get { return Data.lteDialogPopupCooldown; }
		}

		public long[] LapseNotificationSchedule
		{
			// Returns the message's own array, so changes callers make to it affect the stored
			// data.
			get { return Data.lapseNotificationSchedule; }
		}
	
		public string[] LapseMessageNotifications
		{
			get { return Data.lapseMessageNotifications; }
		}

		public long FreePowerUpStartTime
		{
			get { return Data.freePowerUpStartTime; }
		}

		public long FreePowerUpEndTime
		{
			get { return Data.freePowerUpEndTime; }
		}

		public int DefaultWorldId
		{
			get { return Data.defaultWorldId; }
		}

		public int SpecialWorldId
		{
			get { return Data.specialWorldId; }
		}

		public int QuestIntroPopupTimeCutoff
		{
			get { return Data.questIntroPopupTimeCutoff; }
		}
	}
}
