/*
 * Protobuf holder of app-wide game settings: timings, level gates, currency ids, tutorial ids,
 * prefab name maps and notification schedules, plus nested shared constants. It has no logic, and
 * its shared constants are reachable through ISharedConstants as a read-only property. Until
 * deserialized, numbers are zero, bools are false, and strings, arrays and nested messages are
 * null.
 */
using Belsavel.Core.AppConstants;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;

namespace Belsavel.Game
{
	public class AppConstantsMessage : ProtobufMessage, ISharedConstants
	{
		/// <summary>
		/// Public field that the explicit ISharedConstants.SharedConstants getter returns as is.
		/// </summary>
		public SharedConstantsMessage sharedConstants;

		/// <summary>
		/// The interface view has a getter only, so code holding ISharedConstants cannot replace
		/// the shared constants.
		/// </summary>
		SharedConstantsMessage ISharedConstants.SharedConstants
		{
			get { return sharedConstants; }
		}
		public long invalidBingoDelay;
		public int countdownMaxSoundNumber;
		public int gameInitialDelay;
		public int levelUpDialogMinLevel;
		public int countdownStartsAtBingosRemaining;
		public int fewBingosRemainingNoticeGap;
		public int fewBingosRemainingNoticeLength;
		public int extraBallsCountDown;
		public int extraBallsCount;
		public int extraBallsUpsellItemId;
		public float postGameViewDelay;
		public float minimumCountdownTime;
		public float maximumCountdownTime;
		/// <summary>
		/// Plain currency ids, kept in the same int form that CurrencyManager.GetCurrency and
		/// GetUserCurrency take.
		/// </summary>
		public int ticketsCurrencyId;
		public int keysCurrencyId;
		public int autoDaubFeatureMinLevel;
		public CardsShownPerPageSettingsMessage cardsShownPerPageSettingsMessage;
		public int extraBallsMinLevel;
		public long dailyBonusInterval;
		public int initialDailyBonus;
		public GameDataMessage FTUEGameData;
		public int bingoHintsStartsAtRemainingPercentage;
		public int bingoHintsMaxLevel;
		public int defaultWorldId;
		public int dummyTournamentRoomId;
		public long tournamentLeaderboardsUpdateBufferTime;
		public int specialWorldId;
		public string collectionIconFormat;
		public string collectionSilhouetteIconFormat;
		public int flashTournamentGroupId;
		public bool shouldShowFlashingTilesToggle;
		public int powerUpChargeAmountPerDaub;
		/// <summary>
		/// An int array with no length check; code that indexes it must handle null or a short
		/// array.
		/// </summary>
		public int[] powerUpChargeRequiredPerLevel;
		public int instantBoostCostGroupId;
		public int instantBoostFeatureMinLevel;
		public int cardsPerPage;
		public int cardsPerRow;
		/// <summary>
		/// These two maps use the int-to-string dictionary message type.
		/// </summary>
		public IntToStringDictionaryMessage wheelPrefabNames;
		public IntToStringDictionaryMessage cardCollectionPrefabNames;
		public int favorPerMysteryChestKey;
		public int ftueTutorialId;
		public int bingoHintsTutorialId;
		public int bingoHintsDisabledTutorialId;
		public int worldMapIntroTutorialId;
		public int slotsIntroTutorialId;
		public int fbTimeLimitPerRequest;
		public int fbGiftKeysItemId;
		public int fbGiftPowerUpItemId;
		public int facebookFriendUpdateInterval;
		public int lteDialogPopupCooldown;
		/// <summary>
		/// Two arrays with no link between their lengths; code that pairs them must check both.
		/// </summary>
		public long[] lapseNotificationSchedule;
		public string[] lapseMessageNotifications;
		public int questIntroPopupTimeCutoff;
		public long freePowerUpStartTime;
		public long freePowerUpEndTime;
	}
}
