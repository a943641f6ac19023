/*
 * Gives the rest of the game named, static access to its user-facing text. Most properties pass a
 * fixed colon-separated key to StringForKey on the shared GameContextModel instance built from
 * AppStringsMessage and AppStrings, and return whatever that lookup gives back. A few return
 * literal composite format patterns and never touch the lookup. Nothing is cached or stored here,
 * so properties can be read in any order and every read goes through the lookup again.
 */
using Belsavel.Core;
using GameContext = Belsavel.Core.GameContext;

namespace Belsavel.Game
{
    /// <summary>
    /// Holds only static properties and no instance state, so an object of this class gives access
    /// to nothing the static members do not already provide.
    /// </summary>
    public class AppSharedStrings
    {
        /// <summary>
        /// The key literal is the only link to the text table: renaming a property leaves the text
        /// unchanged, while editing the literal points the property at a different entry.
        /// </summary>
        public static string AppVersionFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("APP_VERSION_STRING:FORMAT"); } }

        /// <summary>
        /// Despite the Format suffix, nothing here fills placeholders; the looked-up string is
        /// returned as is, and any formatting is left to whoever reads it.
        /// </summary>
        public static string PlayerGotBingoTextFormatGeneral { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SIMULATED_PLAYERS:GENERAL_BINGO"); } }

        public static string MoreTicketsInTime { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("MORE_TICKETS_IN_TIME:LABEL"); } }

        /// <summary>
        /// This is a literal pattern, not a table lookup. string.Format(AddValueString, 50) gives
        /// "+50". The value is inserted as given, so -50 would produce "+-50".
        /// </summary>
        public static string AddValueString { get { return "+{0}"; } }

        /// <summary>
        /// This holds the same text as PackageItemAmountFormat. Formatting 3 gives "x3". The two
        /// are separate properties, so changing one leaves the other as it is.
        /// </summary>
        public static string MultiplyValueString { get { return "x{0}"; } }

        public static string ExtraBallsMessageText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("EXTRA_BALLS_MESSAGE:TEXT"); } }

        /// <summary>
        /// The key is passed exactly as written, hyphen included, so it has to stay identical to
        /// the entry the table holds under that name.
        /// </summary>
        public static string PreBingoGameMessageText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("PRE-BINGO_GANE_MESSAGE:LABEL"); } }

        /// <summary>
        /// This returns the same "x{0}" text as MultiplyValueString; for example, a package count
        /// of 10 formats to "x10".
        /// </summary>
        public static string PackageItemAmountFormat { get { return "x{0}"; } }

        /// <summary>
        /// This is a bare placeholder, so formatting 1500 gives "1500" with no prefix. Any grouping
        /// or currency sign has to come from the argument's own format or from the caller.
        /// </summary>
        public static string CurrencyShopItemAmountFormat { get { return "{0}"; } }

        public static string NoMoreBingoMessageString { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("NO_MORE_BINGO_MESSAGE:TEXT"); } }

        public static string OutOfBallsMessageString { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("OUT_OF_BALLS_MESSAGE:TEXT"); } }

        /// <summary>
        /// Each purchasable type has its own description key, so a new type needs another property
        /// with its own key; no wording is shared between these lookups.
        /// </summary>
        public static string PowerUpPurchaseDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("POWERUP_PURCHASE_DESCRIPTION:TEXT"); } }

        public static string KeyPurchaseDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("KEY_PURCHASE_DESCRIPTION:TEXT"); } }

        public static string CoinPurchaseDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("COIN_PURCHASE_DESCRIPTION:TEXT"); } }

        public static string GemPurchaseDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GEM_PURCHASE_DESCRIPTION:TEXT"); } }

        public static string TicketPurchaseDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TICKET_PURCHASE_DESCRIPTION:TEXT"); } }

        /// <summary>
        /// The header, body and continue button texts of the currency shop error share the
        /// CURRENCY_SHOP:ERROR prefix but are three independent lookups.
        /// </summary>
        public static string CurrencyPurchaseErrorHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("CURRENCY_SHOP:ERROR:HEADER"); } }

        public static string CurrencyPurchaseErrorBody { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("CURRENCY_SHOP:ERROR:BODY"); } }

        public static string CurrencyPurchaseErrorButtonText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("CURRENCY_SHOP:ERROR:CONTINUE_BUTTON:LABEL"); } }

        /// <summary>
        /// The header, message and both button labels of the exit confirmation come from four
        /// sibling keys under GAME_EXIT_CONFIRM_DIALOG.
        /// </summary>
        public static string GameExitConfirmDialogHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GAME_EXIT_CONFIRM_DIALOG:HEADER"); } }
        public static string GameExitConfirmDialogMessage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GAME_EXIT_CONFIRM_DIALOG:MESSAGE"); } }
        public static string GameExitConfirmPositiveButton { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GAME_EXIT_CONFIRM_DIALOG:POSITIVE_BUTTON:TEXT"); } }
        public static string GameExitConfirmNegativeButton { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GAME_EXIT_CONFIRM_DIALOG:NEGATIVE_BUTTON:TEXT"); } }

        /// <summary>
        /// The short text and the longer message for an insufficient level are separate keys, so
        /// their wording is maintained independently.
        /// </summary>
        public static string GeneralLevelInsufficient { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:LEVEL_INSUFFICIENT"); } }
        public static string GeneralLevelInsufficientMessage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:LEVEL_INSUFFICIENT_MESSAGE"); } }

        public static string GeneralErrorMessageHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:ERROR_MESSAGE_HEADER"); } }

        public static string GeneralTextContinue { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:CONTINUE"); } }

        /// <summary>
        /// Unlike its neighbours, this key uses the GENERAL_WORD section rather than GENERAL_TEXT,
        /// so a search by the GENERAL_TEXT prefix will not find it.
        /// </summary>
        public static string GeneralTextPlayNow { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_WORD:PLAY_NOW"); } }


        public static string GeneralTextCongratulations { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:CONGRATULATIONS"); } }

        /// <summary>
        /// This supplies only the prompt text; no Facebook call is made here.
        /// </summary>
        public static string GeneralFacebookConnectText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:FACEBOOK_CONNECT"); } }

        public static string GeneralTextOk { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:OK"); } }

        /// <summary>
        /// The plain and capitalized level formats are two separate keys, so the capitalization
        /// comes from the table entries themselves and not from any string casing in code.
        /// </summary>
        public static string GeneralLevelShortFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:LEVEL_SHORT_FORMAT"); } }

        public static string GeneralLevelShortFormatCapitalized { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:LEVEL_SHORT_FORMAT_CAPITALIZED"); } }

        public static string GeneralGuest { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:GUEST"); } }

        /// <summary>
        /// DefaultUserName further down passes this same GENERAL_TEXT:ME key, so editing that
        /// single table entry changes what both properties return.
        /// </summary>
        public static string GeneralMe { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:ME"); } }

        public static string GeneralProgress { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:PROGRESS"); } }

        public static string GeneralYouGotBingoText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:YOU_GOT_BINGO"); } }

        //room downloader        
        public static string RoomDownloadingMessage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ROOM_DOWNLOADING:MESSAGE"); } }

        /// <summary>
        /// The downloading message and the package progress text are separate lookups, and this
        /// class adds no progress figures to either.
        /// </summary>
        public static string RoomDownloadProgress { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ROOM_DOWNLOADING:PACKAGE_PROGRESS"); } }

        /// <summary>
        /// The key sits under POST_BINGO_REWARDS_DIALOG even though the property name mentions
        /// gems, so search by the key, not the property name, to find the table entry.
        /// </summary>
        public static string GemUnlockMoreMysteryChests { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("POST_BINGO_REWARDS_DIALOG:MYSTERY_CHEST_REWARD:BUTTON:BUY_MORE"); } }

        //root back button
        public static string RootBackButtonHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ANDROID:BACK_BUTTON:ROOT:HEADER"); } }
        /// <summary>
        /// This pairs with RootBackButtonHeader above. All four texts sit under the
        /// ANDROID:BACK_BUTTON:ROOT section, and nothing here checks the platform before returning
        /// them.
        /// </summary>
        public static string RootBackButtonBody { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ANDROID:BACK_BUTTON:ROOT:BODY"); } }
        public static string RootBackButtonCancel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ANDROID:BACK_BUTTON:ROOT:CANCEL"); } }
        public static string RootBackButtonExit { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ANDROID:BACK_BUTTON:ROOT:EXIT"); } }

        /// <summary>
        /// The terms and privacy addresses come from the text table rather than from code, so they
        /// follow whatever table is loaded. This class does not check that the returned value is a
        /// well-formed address.
        /// </summary>
        public static string HelpTOSURL { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("APP_HELP:TERMS_LINK:URL"); } }
        public static string HelpPrivacyURL { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("APP_HELP:PRIVACY_LINK:URL"); } }

        /// <summary>
        /// This comes from the ACHIEVEMENTS_ROW_VIEW section, while the dialog texts below use
        /// ACHIEVEMENT_NEW_GOAL_DIALOG and ACHIEVEMENTS_COMPLETE_DIALOG.
        /// </summary>
        public static string QuestXpromoIncompleteProgressText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ACHIEVEMENTS_ROW_VIEW:XPROMO_INCOMPLETE:LABEL"); } }

        /// <summary>
        /// The Go and OK labels of the new-goal dialog are two independent keys; nothing here
        /// decides which one is shown.
        /// </summary>
        public static string QuestIntroGoButton { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ACHIEVEMENT_NEW_GOAL_DIALOG:GO_BUTTON:LABEL"); } }
        public static string QuestIntroOkButton { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ACHIEVEMENT_NEW_GOAL_DIALOG:OK_BUTTON:LABEL"); } }

        /// <summary>
        /// This key is specific to the new-goal dialog and is separate from the general
        /// TIME:EXPIRED text further down, so the two can be worded differently.
        /// </summary>
        public static string QuestIntroTimerExpiredText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ACHIEVEMENT_NEW_GOAL_DIALOG:TIMER_EXPIRED:TEXT"); } }

        /// <summary>
        /// Like the other Format properties, the reward and info labels are returned unfilled, and
        /// any values are inserted by the caller.
        /// </summary>
        public static string QuestCompleteRewardLabelFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ACHIEVEMENTS_COMPLETE_DIALOG:REWARD:LABEL"); } }

        public static string QuestCompleteInfoLabelFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("ACHIEVEMENTS_COMPLETE_DIALOG:INFO:LABEL"); } }

        /// <summary>
        /// This general expiry text lives in its own TIME section, and tournament expiry uses a
        /// separate key under TOURNAMENT_PREGAME.
        /// </summary>
        public static string TimeExpired { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TIME:EXPIRED"); } }

        //profile dialog
        public static string DefaultUserName { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("GENERAL_TEXT:ME"); } }
        /// <summary>
        /// DefaultUserName just above has no key of its own; it reads GENERAL_TEXT:ME, the same
        /// entry as GeneralMe.
        /// </summary>
        public static string FbProfileConnectMessage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("PROFILE_DIALOG:NO_FBCONNECT:MESSAGE"); } }

        /// <summary>
        /// This no-rank text lives under PROFILE_DIALOG, apart from TournamentNoRankLabel, which
        /// reads TOURNAMENT:NO_RANK:LABEL, so changing one leaves the other as it is.
        /// </summary>
        public static string ProfileNoRankLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("PROFILE_DIALOG:NO_RANK:LABEL"); } }

        public static string CollectiblesDialogHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("COLLECTIBLES_DIALOG:COLLECTION_NAME"); } }

        //invite friend dialog
        public static string InvitationConfirmationHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("PURCHASE_CONFIRMATION_DIALOG:HEADER"); } }
        /// <summary>
        /// This pairs with InvitationConfirmationHeader above, whose key lies in the
        /// PURCHASE_CONFIRMATION_DIALOG section. Editing that purchase header entry in the table
        /// therefore also changes the invitation header.
        /// </summary>
        public static string InvitatoinConfirmationMessage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("INVITE_CONFIRMATION_DIALOG:MESSAGE"); } }
        /// <summary>
        /// The single-user invite header and message share the INVITE_FB_DIALOG section, separate
        /// from the confirmation texts above.
        /// </summary>
        public static string InviteSingleUserHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("INVITE_FB_DIALOG:HEADER"); } }
        public static string InviteSingleUserMessage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("INVITE_FB_DIALOG:MESSAGE"); } }

        //social        
        public static string SocialGiftItemDescriptionFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:GIFT_ITEM_DESCRIPTION:LABEL"); } }

        //Friend Profile Dialog
        public static string FriendProfileDialogHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FRIEND_PROFILE_DIALOG:HEADER"); } }
        /// <summary>
        /// The percentage text is returned without a number in it; supplying the progress value is
        /// up to the reader of this property.
        /// </summary>
        public static string FriendProfileCollectionPogressPercentage { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FRIEND_PROFILE_DIALOG:COLLECTION_PROGRESS_PERCENTAGE:LABEL"); } }

        //friend row
        public static string SocialFriendRowGiftDescriptionFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:GIFT_RECEIVED_DESCRIPTION:LABEL"); } }
        /// <summary>
        /// The received and accepted gift descriptions are distinct keys. This class tracks no gift
        /// state, so choosing between them is left to the caller.
        /// </summary>
        public static string SocialFriendRowGiftAcceptedDescriptionFormat { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:GIFT_ACCEPTED_DESCRIPTION:LABEL"); } }

        /// <summary>
        /// The enabled and disabled button descriptions are likewise two separate lookups with no
        /// state kept here to pick one.
        /// </summary>
        public static string SocialFriendRowButtonEnabledDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:GIFT_RECEIVED_BUTTON_ENABLED:LABEL"); } }
        public static string SocialFriendRowButtonDisabledDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:GIFT_RECEIVED_BUTTON_DISABLED:LABEL"); } }

        public static string SocialFriendRowRequestDescriptionInfo { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:REQUEST_DESCRIPTION:LABEL"); } }

        /// <summary>
        /// The Send and Sent labels, like the Ignore and Ignored pair below, are before and after
        /// texts whose SOCIAL_ROW_VIEW keys differ only in their middle segment.
        /// </summary>
        public static string SocialFriendRowSendButtonLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL_ROW_VIEW:SEND_BUTTON:LABEL"); } }
        public static string SocialFriendRowSentButtonLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL_ROW_VIEW:SEND_BUTTON_SENT:LABEL"); } }

        public static string SocialFriendRowIgnoreButtonLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL_ROW_VIEW:IGNORE_BUTTON:LABEL"); } }
        public static string SocialFriendRowIgnoredButtonLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL_ROW_VIEW:IGNORE_DONE_BUTTON:LABEL"); } }

        /// <summary>
        /// The ignored and sent row descriptions match the pairs above, but they are looked up on
        /// their own and are not derived from the button labels.
        /// </summary>
        public static string SocialFriendRowDescriptionIgnored { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL_ROW_VIEW:DESCRIPTION_IGNORED:LABEL"); } }
        public static string SocialFriendRowDescriptionSent { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL_ROW_VIEW:DESCRIPTION_SENT:LABEL"); } }

        /// <summary>
        /// These three bodies come from three different sections: APP_REQUEST_LIMIT_REACHED_DIALOG,
        /// APP_REQUEST_NO_FRIENDS and SOCIAL. They share no prefix to search for.
        /// </summary>
        public static string SocialAppRequestLimitReachedBody { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("APP_REQUEST_LIMIT_REACHED_DIALOG:BODY"); } }
        public static string SocialAppRequestNoFriendsBody { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("APP_REQUEST_NO_FRIENDS:BODY"); } }
        public static string SocialAppRequestFbNotConnectedBody { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SOCIAL:FB_NOT_CONNECTED:ERROR_MESSAGE:LABEL"); } }

        //World map
        public static string WorldMapWorldUnlockMessageLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("WORLD_MAP:WORLD_UNLOCK_MESSAGE:LABEL"); } }

        //Scratcher HUD
        public static string ScratcherHUDLockedText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SCRATCHER_HUD:LOCKED_TEXT"); } }
        /// <summary>
        /// The locked and collect texts are separate keys under SCRATCHER_HUD, so switching between
        /// them depends entirely on the caller.
        /// </summary>
        public static string ScratcherHUDCollectText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("SCRATCHER_HUD:COLLECT_TEXT"); } }

        // Tournament Pregame
        public static string TournamentPregameRoundHeaderLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT_PREGAME:ROUND_HEADER:LABEL"); } }
        /// <summary>
        /// The round header and unlocked labels share the TOURNAMENT_PREGAME section with the
        /// locked label below.
        /// </summary>
        public static string TournamentPregameRoundUnlockedLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT_PREGAME:ROUND_UNLOCKED:LABEL"); } }

        /// <summary>
        /// The name leaves out Pregame, but the key still reads from the TOURNAMENT_PREGAME
        /// section.
        /// </summary>
        public static string TournamentRoundLockedLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT_PREGAME:ROUND_LOCKED:LABEL"); } }
        /// <summary>
        /// This key sits one level deeper than its pregame neighbours, under MESSAGE_VIEW.
        /// </summary>
        public static string TournamentHasExpired { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT_PREGAME:MESSAGE_VIEW:TOURNAMENT_EXPIRED"); } }
        public static string TournamentNoRankLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT:NO_RANK:LABEL"); } }

        // High stakes
        public static string HighStakesInfoWinsText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("HIGH_STAKES:INFO:WINS_TEXT"); } }
        /// <summary>
        /// The wins text and the wins range text are separate keys, and this class fills in no
        /// range bounds.
        /// </summary>
        public static string HighStakesInfoWinsRangeText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("HIGH_STAKES:INFO:WINS_RANGE_TEXT"); } }

        /// <summary>
        /// The bonus and perfect reward labels and the two headers below all share the
        /// HIGH_STAKES:POST_BINGO_REWARDS prefix.
        /// </summary>
        public static string HighStakesPostBingoRewardBonusLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("HIGH_STAKES:POST_BINGO_REWARDS:BONUS_LABEL"); } }
        public static string HighStakesPostBingoRewardPerfectLabel { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("HIGH_STAKES:POST_BINGO_REWARDS:PERFECT_LABEL"); } }
        public static string HighStakesPostBingoSomeBingosHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("HIGH_STAKES:POST_BINGO_REWARDS:SOME_BINGOS_HEADER"); } }
        public static string HighStakesPostBingoMegaBingoHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("HIGH_STAKES:POST_BINGO_REWARDS:MEGA_BINGO_HEADER"); } }

        //Tournaments
        public static string TournamentPostBingoRoundHeader { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT:POST_BINGO_REWARDS:ROUND_HEADER"); } }
        /// <summary>
        /// The current and previous tournament messages are keyed under LEADERBOARD_USER_ROW, not
        /// under TOURNAMENT, despite the property names.
        /// </summary>
        public static string TournamentLeaderboardNotInCurrentTournament { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("LEADERBOARD_USER_ROW:USER_NOT_IN_CURRENT_TOURNAMENT:MESSAGE"); } }
        public static string TournamentLeaderboardNotInPreviousTournament { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("LEADERBOARD_USER_ROW:USER_NOT_IN_PREVIOUS_TOURNAMENT:MESSAGE"); } }

        // Flash Tournaments
        public static string FlashTournamentAlmostExpiredBeforeGameDescription { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:ALMOST_EXPIRED_BEFORE_GAME_DESCRIPTION"); } }
        /// <summary>
        /// The flash tournament name, rewards header and rewards title are three independent keys
        /// under FLASH_TOURNAMENT.
        /// </summary>
        public static string FlashTournamentHeaderName { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:HEADER_NAME"); } }
        public static string FlashTournamentRewardsHeaderName { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:REWARDS:HEADER"); } }
        public static string FlashTournamentRewardsTitle { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("FLASH_TOURNAMENT:REWARDS:TITLE"); } }

        /// <summary>
        /// The inactive dialog's header, body and button texts share the TOURNAMENT:INACTIVE_DIALOG
        /// prefix.
        /// </summary>
        public static string TournamentInactiveDialogHeaderText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT:INACTIVE_DIALOG:HEADER_TEXT"); } }
        public static string TournamentInactiveDialogBodyText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT:INACTIVE_DIALOG:BODY_TEXT"); } }
        public static string TournamentInactiveDialogButtonText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT:INACTIVE_DIALOG:BUTTON_TEXT"); } }
        /// <summary>
        /// This loading text uses TOURNAMENT:INACTIVE without the DIALOG segment, unlike the three
        /// dialog texts above it.
        /// </summary>
        public static string TournamentInactiveLoadingText { get { return GameContextModel<GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("TOURNAMENT:INACTIVE:LOADING_TEXT"); } }
    }
}
