/*
 * Drives the post-bingo reward dialog: it loads and shows the view, answers the view's data
 * questions, and keeps two pooled collections of item views sized from its own lists, one for
 * rewards and one for collectibles. When the player opens mystery chests with keys or gems, the
 * chest manager's result is merged into the reward list or added to the collectible list. The
 * collections are then refreshed and fly-in animations are scheduled with staggered delays.
 * Scheduled helpers and animating views are tracked so cleanup can stop and dismiss them when the
 * collectible dialog opens or the view is dismissed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Currency;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.BingoEvents;
using Belsavel.Game.Collectibles;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.Events;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.Tournament;
using Belsavel.LimitedTimeEvents;
using Belsavel.Rewards;
using Belsavel.S8Log;
using Belsavel.UI;


namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Acts as the data source and delegate of its own view and as the delegate of both item
    /// collections, so each collection's size and per-item content come from the lists held here.
    /// </summary>
    public class PostGameRewardViewController :
        IPostGameRewardViewDataSource,
        IPostGameRewardViewDelegate,
        IViewControllerCollectionDelegate<PostGameRewardItemViewController>,
        IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>,
        IEventListener<AppLimitedTimeDialogClosedEvent>,
        IViewEventSubscriber,
        IViewShowEndSubscriber,
        IViewDismissSubscriber
    {
        private const string kViewNameForTracking = "PostGameDialogView";
        private const string kChannelNameForTracking = "OpenChests";
        /// <summary>
        /// Collectible slots at index 8 and above are configured hidden, and their fly-ins target
        /// the last visible slot instead.
        /// </summary>
        private const int kMaxCollectibleItemViewCount = 8;

        private ReusableView _view;
        private PostGameRewardView _postGameRewardView;
        /// <summary>
        /// Starts as an empty request so Dismiss can call Cancel even before ShowView has run;
        /// ShowView replaces it with the live load.
        /// </summary>
        private ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();
        private List<IReward> _rewardItems;
        /// <summary>
        /// Null until a chest package is opened; while it is null and the game had a bingo, reward
        /// labels show zero.
        /// </summary>
        private List<IReward> _mysteryChestRewardItems;
        /// <summary>
        /// Key chest collectibles replace this list and gem chest collectibles are appended to it;
        /// its count is the collectible collection's pool count.
        /// </summary>
        private List<ICollectible> _mysteryCollectibleItems;
        private List<ICollectible> _mysteryGemCollectibleItems;
        private List<WinPatternCompletionReward> _mysteryCollectibleBingoRewards;
        private List<CoroutineHelper> _animCoroutineHelpers;
        private List<PostGameAnimatingRewardItemViewController> _animatedViewControllers;
        private ViewControllerCollection<PostGameRewardItemViewController> _rewardViewControllerCollection;
        private GameObject _rewardItemContainer;
        private ViewControllerCollection<PostGameCollectibleItemViewController> _collectibleViewControllerCollection;
        private GameObject _collectibleItemContainer;
        /// <summary>
        /// Number of leading collectible items already treated as animated; items below this index
        /// are configured with hasAnimated true.
        /// </summary>
        private int _numOfAnimatedCollectibleView;

        /// <summary>
        /// A no-op until OpenLimitedTimeDialog stores a close callback, so a close event that
        /// arrives first does nothing.
        /// </summary>
        private System.Action _limitedTimeDialogClosedCallback = () => { };

        private string _voicePrefix;
        private string _characterImageName;
        private string _collectionCardImageName;
        private int _roomId;
        private bool _hasEnergyBet;
        private bool _isMegaBingo;
        private bool _isTournament;
        private TournamentId _tournamentId;
        private BingoGameResult _gameResult;
        private System.Action _continueTapped;
        private System.Action _viewShowEndAction;
        private IMysteryChestManager _mysteryChestManager;

        /// <summary>
        /// Copies the room settings from the config and creates empty collectible lists, so the
        /// collectible counts read zero before any chest opens; the chest reward list is left null.
        /// </summary>
        public PostGameRewardViewController(BingoGameResult gameResult, PostGameRewardRoomDataConfig config, System.Action continueTapped, System.Action viewShowEndAction)
        {
            _gameResult = gameResult;
            _voicePrefix = config.VoicePrefix;
            _characterImageName = config.CharacterImageName;
            _collectionCardImageName = config.CollectionCardImageName;
            _roomId = config.RoomId;
            _hasEnergyBet = config.HasEnergyBet;
            _isMegaBingo = config.IsMegaBingo;

            _rewardItems = gameResult.rewards;

            _continueTapped = continueTapped;
            _viewShowEndAction = viewShowEndAction;

            _mysteryChestManager = gameResult.mysteryChestManager;

            _rewardViewControllerCollection = new ViewControllerCollection<PostGameRewardItemViewController>(this);
            _collectibleViewControllerCollection = new ViewControllerCollection<PostGameCollectibleItemViewController>(this);

            _animCoroutineHelpers = new List<CoroutineHelper>();
            _animatedViewControllers = new List<PostGameAnimatingRewardItemViewController>();

            _mysteryCollectibleItems = new List<ICollectible>();
            _mysteryGemCollectibleItems = new List<ICollectible>();
            _mysteryCollectibleBingoRewards = new List<WinPatternCompletionReward>();
            _numOfAnimatedCollectibleView = 0;

            _isTournament = config.IsTournament;
            _tournamentId = config.TournamentId;
        }

        #region IViewControllerCollectionDelegate

        /// <summary>
        /// Builds a reward slot under the container given to PresentRewardCollection, with a label
        /// showing the reward's count, or zero when ShouldResetAnimRewardAmount holds.
        /// </summary>
        PostGameRewardItemViewController IViewControllerCollectionDelegate<PostGameRewardItemViewController>.MakeViewController(int index)
        {
            var viewController = new PostGameRewardItemViewController(_rewardItemContainer, null);
            viewController.RewardItem = _rewardItems[index];

            int amount = _rewardItems[index].Count();

            if (ShouldResetAnimRewardAmount(index)) {
                amount = 0;
            }

            viewController.RewardString = string.Format(AppSharedStrings.AddValueString, amount);
            return viewController;
        }

        /// <summary>
        /// Applies the same item and label rule as MakeViewController, so a slot shows the same
        /// text whichever path the collection takes for it.
        /// </summary>
        void IViewControllerCollectionDelegate<PostGameRewardItemViewController>.ConfigureViewController(PostGameRewardItemViewController viewController, int index)
        {
            viewController.RewardItem = _rewardItems[index];

            int amount = _rewardItems[index].Count();

            if (ShouldResetAnimRewardAmount(index)) {
                amount = 0;
            }

            viewController.RewardString = string.Format(AppSharedStrings.AddValueString, amount);
        }

        int IViewControllerCollectionDelegate<PostGameRewardItemViewController>.PoolCount
        {
            get { return _rewardItems.Count; }
        }

        /// <summary>
        /// Example: with _numOfAnimatedCollectibleView at 3, index 2 is marked animated and index 3
        /// is not; index 8 is the first one configured hidden.
        /// </summary>
        PostGameCollectibleItemViewController IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>.MakeViewController(int index)
        {
            var viewController = new PostGameCollectibleItemViewController(_collectibleItemContainer);

            bool hasAnimated = index < _numOfAnimatedCollectibleView;

            bool shouldHide = index >= kMaxCollectibleItemViewCount;
			
			viewController.Configure (new PostGameCollectibleItemConfig {
				collectibleImage = _mysteryCollectibleItems[index].Icon,
				hasAnimated = hasAnimated,
				shouldHide = shouldHide
			});
          
            return viewController;
        }

        void IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>.ConfigureViewController(PostGameCollectibleItemViewController viewController, int index)
        {
            bool hasAnimated = index < _numOfAnimatedCollectibleView;
            bool shouldHide = index >= kMaxCollectibleItemViewCount;
			
			viewController.Configure (new PostGameCollectibleItemConfig {
				collectibleImage = _mysteryCollectibleItems[index].Icon,
				hasAnimated = hasAnimated,
				shouldHide = shouldHide
			});
        }

        int IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>.PoolCount
        {
            get { return _mysteryCollectibleItems.Count; }
        }

        /// <summary>
        /// Reads the last match entry; it is null when there is no match data or no last entry.
        /// </summary>
        private List<TournamentRoundUserData> RoundUserDataList
        {
            // Each read asks the tournament manager to load the user's data again, so a caller
            // that reads it twice loads it twice.
            get
            {
                var tournamentManager = TournamentManagerFactory.GetManager ();
                var tournamentUserData = tournamentManager.LoadUserTournamentDataByTournamentId (_tournamentId);
                var matchDataList = tournamentUserData.MatchData;
                if (matchDataList != null) {
                    var lastMatchData = matchDataList.GetLast ();
                    if (lastMatchData != null) {
                        return lastMatchData.RoundData;
                    }
                }
                return null;
            }
        }
        #endregion

        #region IPostGameViewController

        /// <summary>
        /// Passes ShowView to the presentation manager rather than loading the view directly;
        /// OnViewDismiss calls Remove with the same method.
        /// </summary>
        public static void Present(PostGameRewardViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            ViewPresentationManagerExtensions.Push(Singleton<ViewPresentationManager>.Instance, controller.ShowView, type);
        }

        private void ShowView()
        {
            // The listener and the view event subscription are set up inside the load callback,
            // once the view exists, and are undone in OnViewDismiss.
            _viewLoadRequest = ViewManagerExtensions.ReuseOrCreate<ReusableView>(ViewManagerRegistry.MainViewManager, "PostBingoRewardDialog", (view) =>
            {
                _view = view;

                _postGameRewardView = _view.GetComponent<PostGameRewardView>();
                _postGameRewardView.Configure(new PostGameRewardViewConfiguration(this, this));

                AttachToEvents();
                _view.SubscribeToViewEvents(this);
                _view.Show();
            });
        }

        /// <summary>
        /// Only cancels a pending load and hides a shown view; teardown of the collections, the
        /// listener and the animations is done in OnViewDismiss.
        /// </summary>
        public void Dismiss()
        {
            _viewLoadRequest.Cancel();

            if (_view != null)
                _view.Hide();
        }

        /// <summary>
        /// Hands control to the show-end action given to the constructor.
        /// </summary>
        public void OnViewShowEnd(UnityEngine.GameObject view)
        {
            _viewShowEndAction();
        }

        /// <summary>
        /// Clears both collections, detaches the listener, stops and dismisses animations, then
        /// releases the animation lists. CleanupAnimations checks those lists for null because it
        /// can still be called afterwards.
        /// </summary>
        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            ViewPresentationManagerExtensions.Remove(Singleton<ViewPresentationManager>.Instance, ShowView);

            _rewardViewControllerCollection.Clear();
            _collectibleViewControllerCollection.Clear();
            DetachFromEvents();
            CleanupAnimations();

            _animCoroutineHelpers = null;
            _animatedViewControllers = null;

            if (_view != null)
            {
                _view.UnsubscribeToViewEvents(this);
                _view = null;
            }
        }

        #endregion

        #region IPostGameRewardViewDataSource

        public BingoGameResult BingoGameResult
        {
            get { return _gameResult; }
        }

        public string VoicePrefix
        {
            get { return _voicePrefix; }
        }

        public string CharacterImageName
        {
            get { return _characterImageName; }
        }

        /// <summary>
        /// Read from the chest manager on each access; MysteryChestsEarned, GemChestsLocked and
        /// GemChestsToUnlock all format this number.
        /// </summary>
        public int NumberOfUnopenedChests
        {
            get { return _mysteryChestManager.UnopenedChests; }
        }

        public int NumberOfCollectibleItems
        {
            get { return _mysteryCollectibleItems.Count; }
        }

        public int NumberOfGemCollectibleItems
        {
            get { return _mysteryGemCollectibleItems.Count; }
        }

        /// <summary>
        /// Counts the payouts in the recent-rewards registry at the moment of the read.
        /// </summary>
        public int NumberOfLimitedTimeEventRewards
        {
            get
            {
                var recentPayouts = BingoEventRecentRewardsRegistry.GetRecentlyRewardedPayouts();
                return recentPayouts.Count;
            }
        }

        public bool CanOpenKeyMysteryChests
        {
            get
            {
                // Asks the manager whether the key package can be opened; PurchaseKeyMysteryChests
                // itself checks only the package quantity.
                var keyMysteryChestPackage = _mysteryChestManager.GetKeysMysteryChestPackage();

                return _mysteryChestManager.CanOpenChestPackage(keyMysteryChestPackage);
            }
        }

        public bool HasBingoed
        {
            get { return _gameResult.numberOfBingos > 0; }
        }

        public bool HasEnergyBet
        {
            get { return _hasEnergyBet; }
        }

        public string MysteryChestsEarned
        {
            get { return string.Format (AppSharedStrings.MultiplyValueString, NumberOfUnopenedChests.ToString ()); }
        }

        /// <summary>
        /// Uses the singular label for an amount of exactly 1 and the plural label otherwise; for
        /// example, an amount of 3 gives "3" followed by the plural label.
        /// </summary>
        public string KeysToSpendToUnlock
        {
            get
            {
                var keyCost = _mysteryChestManager.TotalUnopenedChestsKeyCost;
                var keyAmount = keyCost.GetSingularCurrencyAmount();

                string keyLabel;
                if (keyAmount.Amount == 1) {
                    keyLabel = GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("POST_BINGO_REWARD:SINGULAR_KEY_COST");
                } else {
                    keyLabel = GameContextModel<Core.GameContext.AppStringsMessage, AppStrings>.Instance.StringForKey("POST_BINGO_REWARD:PLURAL_KEY_COST");
                }

                return string.Format("{0} {1}", keyAmount.Amount, keyLabel);
            }
        }

        public string GemChestsLocked
        {
            get { return NumberOfUnopenedChests.ToString(); }
        }

        public string GemChestsToUnlock
        {
            get { return string.Format(AppSharedStrings.GemUnlockMoreMysteryChests, NumberOfUnopenedChests.ToString()); }
        }

        /// <summary>
        /// Formats the favor package's single cost amount followed by that currency's name.
        /// </summary>
        public string GemsToSpendToUnlock
        {
            get
            {
                var favorMysteryChestPackage = _mysteryChestManager.GetFavorMysteryChestPackage();
                var favorAmount = favorMysteryChestPackage.Cost.GetSingularCurrencyAmount();
                return string.Format("{0} {1}", favorAmount.Amount, favorAmount.GetCurrencyName());
            }
        }

        /// <summary>
        /// Empty unless there was an energy bet; with one, a mega bingo picks the mega header and
        /// any other result picks the some-bingos header.
        /// </summary>
        public string SpecialHeaderText
        {
            get { 
                if (HasEnergyBet) {
                    if (_isMegaBingo) {
                        return AppSharedStrings.HighStakesPostBingoMegaBingoHeader;
                    } else {
                        return AppSharedStrings.HighStakesPostBingoSomeBingosHeader;
                    }
                } else {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Follows the same energy-bet and mega-bingo split as SpecialHeaderText, for the ticket
        /// label.
        /// </summary>
        public string SpecialTicketLabelText
        {
            get { 
                if (HasEnergyBet) {
                    if (_isMegaBingo) {
                        return AppSharedStrings.HighStakesPostBingoRewardPerfectLabel;
                    } else {
                        return AppSharedStrings.HighStakesPostBingoRewardBonusLabel;
                    }
                } else {
                    return string.Empty;
                }
            }
        }

        public bool IsTournament
        {
            get { return _isTournament; }
        }

        /// <summary>
        /// The round number is the count of round entries in the last match, or 0 when none can be
        /// read; for example, three entries give round 3.
        /// </summary>
        public string TournamentRoundText
        {
            get
            {
                if (IsTournament) {
                    var roundNum = 0;
                    if (RoundUserDataList != null)
                    {
                        roundNum = RoundUserDataList.Count;
                    }
                    return string.Format(AppSharedStrings.TournamentPostBingoRoundHeader, roundNum);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Shows the score of the last round entry in the last match, or 0 when no round list can
        /// be read.
        /// </summary>
        public string TournamentRoundScoreText
        {
            get
            {
                if (IsTournament) {
                    var roundScore = 0;
                    if (RoundUserDataList != null)
                    {
                        roundScore = RoundUserDataList.GetLast().Score;
                    }
                    return roundScore.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// True when the game had at least one bingo and no chest package has been opened yet. The
        /// index argument does not enter the result, so all reward labels switch together.
        /// </summary>
        private bool ShouldResetAnimRewardAmount(int index)
        {
            return 
            (
                _gameResult.numberOfBingos > 0 &&
                _mysteryChestRewardItems == null
            );
        }

        #endregion

        #region IPostGameRewardViewDelegate

        /// <summary>
        /// Stores the container that new reward slots are created under, then refreshes so the pool
        /// is built from the reward list.
        /// </summary>
        public void PresentRewardCollection(GameObject rewardContainer)
        {
            _rewardItemContainer = rewardContainer;
            _rewardViewControllerCollection.Refresh();
        }

        /// <summary>
        /// Only stores the container; collectible slots are built later, when a chest opening
        /// refreshes the collectible collection.
        /// </summary>
        public void PresentCollectibleCollection(GameObject collectibleContainer)
        {
            _collectibleItemContainer = collectibleContainer;
        }

        /// <summary>
        /// Dismisses first, then hands control back through the continue callback given to the
        /// constructor.
        /// </summary>
        public void HandlePostGameComplete()
        {
            Dismiss();
            _continueTapped();
        }

        public void HandleKeysMysteryChestShown()
        {
            S8LogIAPTracker.TrackPageView(kViewNameForTracking, kChannelNameForTracking, null, null);
        }

        public void OpenKeysStoreDialog()
        {
            KeysStoreViewController.Present(new KeysStoreViewController(), ViewPresentation.Immediate);
        }

        /// <summary>
        /// The reward view is updated only when the purchase step reports success, and that step
        /// has already run successCallback by then.
        /// </summary>
        public void OpenKeyMysteryChests(System.Action successCallback)
        {
            if (PurchaseKeyMysteryChests(successCallback))
                SetupKeyMysteryChestRewardView();
        }

        public void OpenGemMysteryChests(System.Action successCallback)
        {
            if (PurchaseGemMysteryChests(successCallback))
                SetupGemMysteryChestRewardView();
        }

        /// <summary>
        /// Stops pending fly-ins and dismisses animating views before opening the collectible
        /// dialog, which receives the current collectible list and bingo rewards.
        /// </summary>
        public void OpenPostGameCollectibleDialog(System.Action closeCallback)
        {
            CleanupAnimations();

            var collectibleDialogController = new PostGameRewardCollectibleViewController(_mysteryCollectibleItems, _mysteryCollectibleBingoRewards, _collectionCardImageName, _roomId, _voicePrefix, closeCallback);
            PostGameRewardCollectibleViewController.Present(collectibleDialogController, ViewPresentation.Immediate);
        }

        /// <summary>
        /// Shows only the first recent payout's event. The notice type is completed when the
        /// manager says the event can be completed, and the main dialog otherwise. Returns false
        /// without a dialog when there are no recent payouts.
        /// </summary>
        public bool OpenLimitedTimeDialog(System.Action closeCallback)
        {
            if (BingoEventRecentRewardsRegistry.HasRecentlyRewardedPayouts())
            {
                var recentPayouts = BingoEventRecentRewardsRegistry.GetRecentlyRewardedPayouts();
                var id = recentPayouts[0].eventId;
                var limitedTimeEvent = ManagedSingleton<LimitedTimeEventManager>.Instance.EventWithId(id);

                LimitedTimeEventNoticeType noticeType;
                if (ManagedSingleton<LimitedTimeEventManager>.Instance.CanCompleteEvent(limitedTimeEvent))
                    noticeType = LimitedTimeEventNoticeType.EventNoticeTypeCompleted;
                else
                    noticeType = LimitedTimeEventNoticeType.EventNoticeTypeMainDialog;

                BingoEventDelegate.PresentDialogForEvent(limitedTimeEvent, noticeType, ViewPresentation.Immediate);

                // Stored so OnEventReceived can run it when the limited-time dialog closes.
                _limitedTimeDialogClosedCallback = closeCallback;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Merges each chest reward into the first existing reward whose Add returns non-null,
        /// otherwise appends it. Example: rewards [coins 100] and chest rewards [coins 50, keys 2],
        /// where only the coins merge, give [Add result, keys 2].
        /// </summary>
        public void SetupMysteryChestRewardItems()
        {
            int count = _mysteryChestRewardItems.Count;

            for (int i = 0; i < count; ++i)
            {
                var mysteryChestReward = _mysteryChestRewardItems[i];
                bool addedReward = false;

                for (int j = 0; j < _rewardItems.Count; ++j)
                {
                    var combinedReward = _rewardItems[j].Add(mysteryChestReward);
                    if (combinedReward != null)
                    {
                        _rewardItems[j] = combinedReward;
                        addedReward = true;
                        break;
                    }
                }

                if (!addedReward)
                {
                    _rewardItems.Add(mysteryChestReward);
                }
            }

            _rewardViewControllerCollection.Refresh();
        }

        /// <summary>
        /// Repeats the matching from SetupMysteryChestRewardItems only to find each chest reward's
        /// slot; the Add result is not stored. Each match, then each collectible not yet animated,
        /// takes the next delay step of 0.2: two matches and one new collectible start at 0, 0.2
        /// and 0.4.
        /// </summary>
        public void AnimateMysteryChestRewardItems(Transform startTransform)
        {
            int delayIndex = 0;
            for (int i = 0; i < _mysteryChestRewardItems.Count; ++i)
            {
                var mysteryChestReward = _mysteryChestRewardItems[i];

                for (int j = 0; j < _rewardItems.Count; ++j)
                {
                    var combinedReward = _rewardItems[j].Add(mysteryChestReward);
                    if (combinedReward != null)
                    {
                        AnimateRewardItem(startTransform, j, mysteryChestReward.Count(), 0.2f * delayIndex);
                        delayIndex++;
                        break;
                    }
                }
            }

            for (int i = 0; i < _mysteryCollectibleItems.Count; ++i)
            {
                // The flag is set as soon as the collectible is scheduled, so a later call skips
                // collectibles that were already scheduled.
                if (!_collectibleViewControllerCollection [i].HasAnimated)
                {
                    AnimateCollectibleItem (startTransform, i, 0.2f * delayIndex);
                    _collectibleViewControllerCollection [i].HasAnimated = true;
                    delayIndex++;
                }
            }
        }

        /// <summary>
        /// Staggers every reward slot by 0.2 per index and animates each slot's full count; index 0
        /// starts with no delay.
        /// </summary>
        public void AnimateBingoChestRewardItems(Transform startTransform)
        {
            for (int i = 0; i < _rewardItems.Count; i++)
            {
                AnimateRewardItem(startTransform, i, _rewardItems[i].Count(), 0.2f * i);
            }
        }

        #endregion

        #region IEventListener

        /// <summary>
        /// Runs the close callback stored by OpenLimitedTimeDialog, or the initial no-op if none
        /// was stored.
        /// </summary>
        public void OnEventReceived(AppLimitedTimeDialogClosedEvent eventReceived)
        {
            _limitedTimeDialogClosedCallback();
        }

        #endregion

        #region Private Methods

        public void AttachToEvents() 
        {
            EventManager.AttachListener<AppLimitedTimeDialogClosedEvent>(this);
        }
        
        public void DetachFromEvents() 
        {
            EventManager.DetachListener<AppLimitedTimeDialogClosedEvent>(this);
        }

        private bool PurchaseKeyMysteryChests(System.Action successCallback)
        {
            var keyMysteryChestPackage = _mysteryChestManager.GetKeysMysteryChestPackage();
            // A package with quantity 0 opens nothing and returns false, so the caller skips the
            // view setup and successCallback does not run.
            if (keyMysteryChestPackage.Quantity == 0)
            {
                return false;
            }

            var reward = _mysteryChestManager.OpenChestPackage(keyMysteryChestPackage);

            // Key chests replace the chest reward, collectible and bingo reward lists outright.
            _mysteryChestRewardItems = reward.Rewards;
            _mysteryCollectibleItems = reward.CollectibleRewards;
            _mysteryCollectibleBingoRewards = reward.WinPatternCompletionRewards;

            successCallback();
            return true;
        }

        private bool PurchaseGemMysteryChests(System.Action successCallback)
        {
            var gemMysteryChestPackage = _mysteryChestManager.GetFavorMysteryChestPackage();

            // When the package has chests but its cost cannot be afforded, opens the store for the
            // favor currency, logs a failed purchase and returns false without opening anything.
            if (gemMysteryChestPackage.Quantity > 0 && !CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(gemMysteryChestPackage.Cost))
            {
                var currencyStoreViewController = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId);
                CurrencyStoreViewController.Present(currencyStoreViewController, ViewPresentation.Immediate);
                S8LogIAPTracker.TrackPurchase(kViewNameForTracking, gemMysteryChestPackage.Cost, false, 0);
                return false;
            }

            var reward = _mysteryChestManager.OpenChestPackage(gemMysteryChestPackage);

            _mysteryChestRewardItems = reward.Rewards;
            // Gem collectibles go to their own list; SetupGemMysteryChestRewardView appends them
            // to the shared collectible list afterwards.
            _mysteryGemCollectibleItems = reward.CollectibleRewards;
            // Unlike the key path, these bingo rewards are appended to whatever the key chests
            // already gave.
            _mysteryCollectibleBingoRewards.AddRange(reward.WinPatternCompletionRewards);

            S8LogIAPTracker.TrackPurchase(kViewNameForTracking, gemMysteryChestPackage.Cost, true, 0);

            successCallback();

            return true;
        }

        private void SetupKeyMysteryChestRewardView()
        {
            // Chest rewards are merged only when there are some, and the collectible slots are
            // rebuilt from index 0 with none marked animated.
            if(_mysteryChestRewardItems.Count > 0)
                SetupMysteryChestRewardItems();

            if (_mysteryCollectibleItems.Count > 0) {
                _numOfAnimatedCollectibleView = 0;
                _collectibleViewControllerCollection.Refresh();
            }
        }

        private void SetupGemMysteryChestRewardView()
        {
            if(_mysteryChestRewardItems.Count > 0)
                SetupMysteryChestRewardItems();

            if (_mysteryGemCollectibleItems.Count > 0) {
                // Earlier collectibles count as animated and the gem collectibles are appended
                // after them. Example: 3 key collectibles and then 2 gem ones give 5 items, with
                // indexes 0 to 2 animated and 3 and 4 not.
                _numOfAnimatedCollectibleView = _mysteryCollectibleItems.Count;
                _mysteryCollectibleItems.AddRange (_mysteryGemCollectibleItems);
                _collectibleViewControllerCollection.Refresh();
            }
        }

        private void AnimateRewardItem(Transform startTransform, int index, int animatingAmount, float delay)
        {
            // An index past the reward list is ignored before anything is scheduled.
            if (index >= _rewardItems.Count) return;

            // The target slot is looked up when the delay ends, so it uses the collection as it
            // stands at that moment.
            var coroutineHelper = CoroutineHelper.DoAfterDelay(delay, (stopped) =>
            {
                if (stopped)
                    return;

                var targetViewController = _rewardViewControllerCollection[index];

                // Flies the reward's sprite, labelled with the animating amount, from
                // startTransform to the slot, and hands the slot's AnimateScalingWithDelay to the
                // animating view.
                var viewController = new PostGameAnimatingRewardItemViewController(
                    startTransform, 
                    targetViewController.ViewTransform, 
                    targetViewController.RewardItem.DisplaySpriteName(), 
                    animatingAmount, 
                    null, 
                    null,
                    targetViewController.AnimateScalingWithDelay);

                PostGameAnimatingRewardItemViewController.Present(viewController);
                // Kept so CleanupAnimations can dismiss it if it is still showing.
                _animatedViewControllers.Add(viewController);
            });

            // Kept so CleanupAnimations can stop the helper before its delay ends.
            _animCoroutineHelpers.Add(coroutineHelper);
        }

        private void AnimateCollectibleItem(Transform startTransform, int index, float delay)
        {
            if (index >= _mysteryCollectibleItems.Count) return;

            var coroutineHelper = CoroutineHelper.DoAfterDelay(delay, (stopped) => 
            {
                // As with reward fly-ins, a stopped helper means cleanup ran first.
                if (stopped)
                    return;

                // 7 is the last visible slot (kMaxCollectibleItemViewCount - 1), so hidden items
                // fly to it.
                int targetIndex = Mathf.Min (index, 7);
                // The image comes from the item's own slot while the destination may be slot 7;
                // the own slot's Refresh is handed to the animating view.
                var priorViewController = _collectibleViewControllerCollection [index];
				var targetViewController = _collectibleViewControllerCollection [targetIndex];
                
                var viewController = new PostGameAnimatingRewardItemViewController(
                    startTransform, 
                    targetViewController.ViewTransform, 
                    priorViewController.CollectibleImage, 
                    1, 
                    null, 
                    priorViewController.Refresh, 
                    null);
                
                PostGameAnimatingRewardItemViewController.Present(viewController);
                _animatedViewControllers.Add(viewController);
            });
            
            _animCoroutineHelpers.Add(coroutineHelper);
        }

        /// <summary>
        /// Stops every pending helper before dismissing the animating views and empties both lists,
        /// so repeated calls do nothing more.
        /// </summary>
        private void CleanupAnimations()
        {
            if (_animCoroutineHelpers != null)
            {
                for (int i = 0; i < _animCoroutineHelpers.Count; i++)
                {
                    _animCoroutineHelpers[i].Stop();
                }
                _animCoroutineHelpers.Clear();
            }
            if (_animatedViewControllers != null)
            {
                for (int i = 0; i < _animatedViewControllers.Count; ++i)
                {
                    _animatedViewControllers[i].Dismiss();
                }
                _animatedViewControllers.Clear();
            }
        }

        #endregion

    }
}
