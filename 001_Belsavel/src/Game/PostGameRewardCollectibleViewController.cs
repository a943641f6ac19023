/*
 * Runs the post-game collectible reward sequence. It splits the bingo rewards into regular
 * rewards, daily bonus rewards and win patterns, shows the PostGameCollectionDialog, and serves as
 * data source and delegate for that dialog, for the collectible board and for two pooled
 * collections of item controllers. Presenting the dialog also presents the board, and the dialog's
 * animator is told that showing has finished only after both have reported their show ends.
 * Animator callbacks then present collectibles and rewards, play win patterns and schedule
 * staggered fly-ins from the dialog icons to the board. Dismissal clears the collections, the
 * board and any pending animations.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Rewards;
using Belsavel.UI;
using Belsavel.Audio;
using Belsavel.Game.Bingo;
using Belsavel.Game.Collectibles;

namespace Belsavel.Game
{
    public class PostGameRewardCollectibleViewController : IPostGameRewardCollectibleViewDataSource, IPostGameRewardCollectibleViewDelegate, ICollectibleBoardViewControllerDataSource, IViewControllerCollectionDelegate<PostGameRewardItemViewController>, IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>, IViewEventSubscriber, IViewShowBeginSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        private const string kDialogPrefabName = "PostGameCollectionDialog";
        private const string kCardContainerName = "BingoCardCanvas";
        private const string kValidBingoSFXKey = "callValidBingo";
        /// <summary>
        /// Collectibles at index 8 or above get no visible view of their own; they are hidden and
        /// fly from the eighth slot instead.
        /// </summary>
        private const int kMaxCollectibleItemViewCount = 8; // Max amount to animate to the board

        /// <summary>
        /// Starts as an empty lambda so the default survives when the constructor receives null;
        /// OnViewDismiss later sets it to null.
        /// </summary>
        private System.Action _closeCallback = () => { };
        private ReusableDialog _view;
        private PostGameRewardCollectibleView _postGameRewardCollectibleView;
        private IList<ICollectible> _rewardedCollectibleItems;
        private List<WinPatternCompletionReward> _collectibleBingoRewards; // Processed Down into _rewardItemList, _dailyBonusRewardItemList, _bingoedWinPatterns

        private List<IReward> _rewardItemList;
        private List<IReward> _dailyBonusRewardItemList;
        private List<WinPattern> _bingoedWinPatterns;

        private List<CoroutineHelper> _animCoroutineHelpers;
        private List<PostGameAnimatingRewardItemViewController> _animatedViewControllers;
        private GameObject _collectibleItemContainer;
        private GameObject _rewardItemContainer;

        private ViewControllerCollection<PostGameCollectibleItemViewController> _collectibleViewControllerCollection;
        private ViewControllerCollection<PostGameRewardItemViewController> _rewardViewControllerCollection;
        private CollectibleBoardViewController _collectibleBoardViewController;

        private string _collectionCardImageName;
        private int _roomId;
        private string _voicePrefix;
        /// <summary>
        /// These two flags gate UpdateViewAnimationsIfNecessary: the dialog's ShowEnded trigger
        /// fires only once both are true, whichever arrives first.
        /// </summary>
        private bool _collectibleBoardShown;
        private bool _collectibleDialogShown;

        public PostGameRewardCollectibleViewController(IList<ICollectible> collectibleItems, List<WinPatternCompletionReward> collectibleBingoRewards, string collectionCardImageName, int roomId, string voicePrefix, System.Action closeCallback)
        {
            _rewardedCollectibleItems = collectibleItems;
            _collectionCardImageName = collectionCardImageName;
            _roomId = roomId;
            _voicePrefix = voicePrefix;

            if (closeCallback != null)
            {
                _closeCallback = closeCallback;
            }

            _collectibleBingoRewards = collectibleBingoRewards;
            // Filtering runs before the collections are created, so the lists that the delegates
            // and counts read already exist.
            FilterCombinedCollectibleBingoRewardInfo();

            _collectibleViewControllerCollection = new ViewControllerCollection<PostGameCollectibleItemViewController>(this);
            _rewardViewControllerCollection = new ViewControllerCollection<PostGameRewardItemViewController>(this);
            // The board reports its own show end through HandleCollectibleViewShowEnded.
            _collectibleBoardViewController = new CollectibleBoardViewController(this, HandleCollectibleViewShowEnded);

            _animCoroutineHelpers = new List<CoroutineHelper>();
            _animatedViewControllers = new List<PostGameAnimatingRewardItemViewController>();
        }

        // IViewControllerCollectionDelegate<PostGameRewardItemViewController> Begin
        PostGameRewardItemViewController IViewControllerCollectionDelegate<PostGameRewardItemViewController>.MakeViewController(int index)
        {
            // Each reward view is parented to the container set by PresentCollectibleBingoRewards,
            // which stores that container before refreshing the collection.
            PostGameRewardItemViewController controller = new PostGameRewardItemViewController(_rewardItemContainer, "CollectionRewardView");
            controller.RewardItem = _rewardItemList[index];
            controller.RewardString = string.Format(AppSharedStrings.AddValueString, _rewardItemList[index].Count());
            return controller;
        }

        void IViewControllerCollectionDelegate<PostGameRewardItemViewController>.ConfigureViewController(PostGameRewardItemViewController viewController, int index)
        {
            // Sets the same fields as MakeViewController, so a new or a reused controller shows
            // the reward at the same index.
            viewController.RewardItem = _rewardItemList[index];
            viewController.RewardString = string.Format(AppSharedStrings.AddValueString, _rewardItemList[index].Count());
        }

        int IViewControllerCollectionDelegate<PostGameRewardItemViewController>.PoolCount
        {
            get
            {
                // One reward controller for each entry of the combined regular reward list.
                return _rewardItemList.Count;
            }
        }
        // IViewControllerCollectionDelegate<PostGameRewardItemViewController> End

        // IViewControllerCollectionDelegate<PostGameCollectibleItemViewController> Begin
        PostGameCollectibleItemViewController IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>.MakeViewController(int index)
        {
            PostGameCollectibleItemViewController controller = new PostGameCollectibleItemViewController(_collectibleItemContainer);
            // Example: with 10 collectibles, indices 8 and 9 are marked hidden and never load a
            // view; hasAnimated starts true so the visible icons show at once.
            bool shouldHide = (index >= kMaxCollectibleItemViewCount);
            controller.Configure(new PostGameCollectibleItemConfig{collectibleImage = _rewardedCollectibleItems[index].Icon, hasAnimated = true, shouldHide = shouldHide});
            return controller;
        }

        void IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>.ConfigureViewController(PostGameCollectibleItemViewController viewController, int index)
        {
            bool shouldHide = (index >= kMaxCollectibleItemViewCount);
            // Mirrors MakeViewController, so a reused controller is reset to the same state,
            // including hasAnimated set to true.
            viewController.Configure(new PostGameCollectibleItemConfig{collectibleImage = _rewardedCollectibleItems[index].Icon, hasAnimated = true, shouldHide = shouldHide});
        }

        int IViewControllerCollectionDelegate<PostGameCollectibleItemViewController>.PoolCount
        {
            get
            {
                return _rewardedCollectibleItems.Count;
            }
        }
        // IViewControllerCollectionDelegate<PostGameCollectibleItemViewController> End

        private void FilterCombinedCollectibleBingoRewardInfo()
        {
            // The lists are rebuilt from scratch: each reward is routed by its IsDailyReward flag,
            // and every reward's win pattern is kept. Example: A (daily) and B (not daily) put A's
            // items in the daily list, B's items in the regular list and both patterns in
            // _bingoedWinPatterns.
            _rewardItemList = new List<IReward>();
            _dailyBonusRewardItemList = new List<IReward>();
            _bingoedWinPatterns = new List<WinPattern>();

            for (int i = 0; i < _collectibleBingoRewards.Count; i++)
            {
                WinPatternCompletionReward reward = _collectibleBingoRewards[i];
                List<IReward> collectionRewards = reward.CollectionReward.Rewards;
                if (reward.CollectionReward.IsDailyReward)
                {
                    _dailyBonusRewardItemList.AddRange(collectionRewards);
                }
                else
                {
                    _rewardItemList.AddRange(collectionRewards);
                }

                _bingoedWinPatterns.Add(reward.WinPattern);
            }

            // Combine the rewards
            _dailyBonusRewardItemList = _dailyBonusRewardItemList.CombineRewards();
            _rewardItemList = _rewardItemList.CombineRewards();
        }

        private void PlayBingoCardSlideInSound()
        {
            // Mapped with an empty voice prefix, unlike the valid-bingo sound, which uses the
            // room's prefix.
            string soundName = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("collection_board_pop", string.Empty);
            AudioController.Instance.PlaySFX(soundName);
        }

        /// <summary>
        /// Present the reward sequence. This method must be called instead of directly presenting the controller.
        /// </summary>
        public static void Present(PostGameRewardCollectibleViewController controller, ViewPresentation type)
        {
            // The presentation manager decides when ShowView runs; OnViewDismiss removes this same
            // method again.
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            // _view and the dialog script are set only once the view manager supplies the dialog,
            // so a Dismiss before that only runs the close callback.
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(kDialogPrefabName, (view) => {
                _view = view;

                // Configure
                _postGameRewardCollectibleView = _view.GetComponent<PostGameRewardCollectibleView>();
                _postGameRewardCollectibleView.Configure(new PostGameRewardCollectibleViewConfiguration(this, this));

                // Show view
                _view.SubscribeToViewEvents(this);
                _view.Show();
            });
        }

        /// <summary>
        /// The close callback runs before hiding, so it fires even if the view is already gone,
        /// unless the view's dismiss handler has already run.
        /// </summary>
        public void Dismiss()
        {
            if (_closeCallback != null)
            {
                _closeCallback();
            }

            // The post game controller might have already been dismissed at this point
            if (_view != null)
            {
                _view.Hide();
            }
        }

        public void OnViewShowBegin(UnityEngine.GameObject view)
        {
            // The board and its slide-in sound start as the dialog begins showing, so both appear
            // together.
            _collectibleBoardViewController.Present();
            PlayBingoCardSlideInSound();
        }

        // IViewShowEndSubscriber Begin
        public void OnViewShowEnd(UnityEngine.GameObject view)
        {
            // Example: if the board has already finished, its flag is set and this call fires the
            // dialog's ShowEnded trigger; otherwise HandleCollectibleViewShowEnded fires it later.
            _collectibleDialogShown = true;
            UpdateViewAnimationsIfNecessary();
        }

        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            // Removes the ShowView entry pushed by Present.
            ViewPresentationManager.Instance.Remove(this.ShowView);

            _collectibleViewControllerCollection.Clear();
            _rewardViewControllerCollection.Clear();

            // The post game controller might have already been dismissed at this point
            if (_view != null)
            {
                _view.UnsubscribeToViewEvents(this);
            }

            // Cleanup collectible board
            if (_collectibleBoardViewController != null)
            {
                _collectibleBoardViewController.Dismiss();
                _collectibleBoardViewController = null;
            }

            // Pending fly-ins are stopped and flying views dismissed before their lists are
            // nulled; CleanupAnimations checks for null, so a repeat call skips both lists.
            CleanupAnimations();
            _animatedViewControllers = null;
            _animCoroutineHelpers = null;
            // Nulling the callback means a Dismiss after this point skips the call.
            _closeCallback = null;
        }
        // IViewShowEndSubscriber End

        // ICollectibleBoardViewControllerDataSource Begin
        public string CollectionCardImageName
        {
            get
            {
                return _collectionCardImageName;
            }
        }

        public string CollectibleBoardContainerName
        {
            get
            {
                return kCardContainerName;
            }
        }

        public int RoomId
        {
            get
            {
                return _roomId;
            }
        }

        public bool PlayIntroAnimation
        {
            get
            {
                // The board is shown without its intro animation and is never reported complete
                // from here; completeness is queried separately when the bingo button is pressed.
                return false;
            }
        }

        public bool IsCollectionComplete
        {
            get
            {
                return false;
            }
        }
        // ICollectibleBoardViewControllerDataSource End

        // IPostGameRewardCollectibleViewDataSource Begin
        public IList<ICollectible> RewardedCollectibles
        {
            get
            {
                return _rewardedCollectibleItems;
            }
        }

        public int NumberOfCollectibleDailyBonusRewards
        {
            get
            {
                return _dailyBonusRewardItemList.Count;
            }
        }

        public int NumberOfCollectibleBingoRewards
        {
            get
            {
                return _rewardItemList.Count;
            }
        }

        public int DailyBonusAmount
        {
            get
            {
                if (_dailyBonusRewardItemList.Count > 0)
                {
                    // Uses the first entry of the combined daily list; for example, a first entry
                    // whose Count is 3 gives 3, and an empty list gives 0.
                    return _dailyBonusRewardItemList.GetFirst().Count();
                }
                else
                {
                    return 0;
                }
            }
        }
        // IPostGameRewardCollectibleViewDataSource End

        // IPostGameRewardCollectibleViewDelegate Begin
        // Animator state transition methods, do not use unless on callback
        public void DimissView()
        {
            Dismiss();
        }

        public void CollectibleBingoButtonPressed()
        {
            AudioController.Instance.PlaySFX(GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile(kValidBingoSFXKey, _voicePrefix));

            // Completeness is read fresh from the collectible manager for this room, then the
            // board records the new bingo and stops playing the win pattern.
            bool isCollectionComplete = CollectibleManagerFactory.GetManager().IsCollectionComplete(RoomId);
            _collectibleBoardViewController.UpdateCollectibleBoardViewWithNewBingo(true, isCollectionComplete);
            _collectibleBoardViewController.StopPlayingWinPattern();
        }

        public void PresentCollectibles(GameObject container)
        {
            // The container is stored before Refresh because MakeViewController parents new item
            // controllers to it.
            _collectibleItemContainer = container;
            _collectibleViewControllerCollection.Refresh();
        }

        public void PresentCollectibleBingoRewards(GameObject container)
        {
            _rewardItemContainer = container;
            _rewardViewControllerCollection.Refresh();
        }

        public void PlayCollectibleBingoedWinPatterns()
        {
            _collectibleBoardViewController.PlayWinPatterns(_bingoedWinPatterns);
        }

        public void AnimateCollectibleItems()
        {
            // Each collectible starts 0.2 s after the previous one. Example with 10 items and a
            // limit of 8: item 3 starts at 0.6 s from slot 3, while items 8 and 9 start at 1.6 s
            // and 1.8 s, both from slot 7, the last visible one.
            for (int i = 0; i < _rewardedCollectibleItems.Count; ++i)
            {
                int indexOfViewToFlyIn = (i < kMaxCollectibleItemViewCount) ? i : kMaxCollectibleItemViewCount - 1;
                PostGameCollectibleItemViewController collectibleViewController = _collectibleViewControllerCollection[i];
                PostGameCollectibleItemViewController lastVisibleCollectibleViewController = _collectibleViewControllerCollection[indexOfViewToFlyIn];

                // Clearing HasAnimated on the source slot hides its icon once that slot is
                // refreshed, and the flying view's show callback does that refresh.
                lastVisibleCollectibleViewController.HasAnimated = false;

                // The board target is looked up when the fly-in is scheduled, while the start
                // transform is read inside the delayed callback.
                Transform boardTargetTransform = _collectibleBoardViewController.CollectibleItemViewTransform(_rewardedCollectibleItems[i]);
                _animCoroutineHelpers.Add(CoroutineHelper.DoAfterDelay(0.2f * i, (bool stopped) =>
                {
                    // When the helper reports that it was stopped, no flying view is created.
                    if (stopped)
                    {
                        return;
                    }

                    // The flying view starts at the source slot and ends at the item's board
                    // position; it refreshes the slot when shown, calls AddCollectibleItemToBoard
                    // when dismissed and animates no amount.
                    PostGameAnimatingRewardItemViewController newController = new PostGameAnimatingRewardItemViewController(
                        startTransform: lastVisibleCollectibleViewController.ViewTransform,
                        targetTransform: boardTargetTransform,
                        rewardItemImage: collectibleViewController.CollectibleImage,
                        rewardAmount: 0,
                        viewShowCallback: lastVisibleCollectibleViewController.Refresh,
                        viewDismissCallback: _collectibleBoardViewController.AddCollectibleItemToBoard,
                        setAnimatedAmountCallback: null
                        );

                    PostGameAnimatingRewardItemViewController.Present(newController);

                    // Tracked so that CleanupAnimations can dismiss views still in flight when the
                    // dialog closes.
                    _animatedViewControllers.Add(newController);
                }));
            }
        }
        // IPostGameRewardCollectibleViewDelegate End

        private void CleanupAnimations()
        {
            // Scheduled fly-ins are stopped first so none starts during cleanup, then views
            // already created are dismissed.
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
                for (int i = 0; i < _animatedViewControllers.Count; i++)
                {
                    _animatedViewControllers[i].Dismiss();
                }
                _animatedViewControllers.Clear();
            }
        }

        private void HandleCollectibleViewShowEnded()
        {
            _collectibleBoardShown = true;
            UpdateViewAnimationsIfNecessary();
        }

        private void UpdateViewAnimationsIfNecessary()
        {
            // Both show ends must have arrived, in either order.
            if (_collectibleBoardShown == true && _collectibleDialogShown == true)
            {
                _postGameRewardCollectibleView.HandleViewFinishedShowing();
            }
        }
    }
}
