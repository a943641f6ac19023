/*
 * Drives the collection board inside a named container. It loads a reusable view and hands itself
 * to that view as both delegate and data source. It keeps one item controller per collectible of
 * the room, each bound to the tile view at the same position. After the board view calls
 * PresentCollectibleCollection with its tile views and a shared tween controller, each refresh
 * reconfigures every tile from ownership, pending-reward and win-pattern state. Rewarded
 * collectibles stay as silhouettes until AddCollectibleItemToBoard releases them one at a time.
 * PlayWinPatterns loops the shared flash tween over each pattern's tiles until stopped or
 * dismissed.
 */
using System;
using System.Collections.Generic;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.LorreNo;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game
{
    public class CollectibleBoardViewController : ICollectibleBoardViewDelegate, ICollectibleBoardViewDatasource, CollectibleItemViewControllerDataSource,
        IViewControllerCollectionDelegate<CollectibleItemViewController>, IViewEventSubscriber, IViewShowEndSubscriber, IViewDismissSubscriber
    {
        private const string kViewPrefabName = "CollectionBingoCardView";
        private ReusableView _reusableView;
        
        private CollectibleBoardView _collectibleBoardView;
        
        private ViewLoadRequest _viewLoadRequest;
        private ICollectibleBoardViewControllerDataSource _dataSource;
        /// <summary>
        /// Pending rewards, shown as silhouettes until released. It stays empty unless the data
        /// source supplies a list; in that case this field refers to that same list object, so
        /// removals here change it.
        /// </summary>
        IList<Collectibles.ICollectible> _rewardedCollectibleList = new List<Collectibles.ICollectible>();
        private Action _showEndCallback;

        private ViewControllerCollection<CollectibleItemViewController> _collectibleItemViewControllerCollection;
        /// <summary>
        /// Tile views supplied by the board view. The item controller at index i binds to element
        /// i, so this must be set before the collection is refreshed.
        /// </summary>
        CollectibleItemView[] _collectibleItemViews;
        /// <summary>
        /// Snapshot of the room's collectibles taken at construction. Its count sets how many item
        /// controllers are made, and each controller's index is a position in this list.
        /// </summary>
        IList<Collectibles.ICollectible> _collectibleList;

        /// <summary>
        /// One tween controller shared by all tiles. Win-pattern playback re-parents the tiles'
        /// flash images to it and replays it.
        /// </summary>
        TweenController _collectibleTweenController;
        int _winPatternPlayedIndex; //index of winpattern in _collectibleBoardVC.WinPattern.
        bool _hasNewCollectibleBingo;
        bool _isCollectionComplete;
        /// <summary>
        /// Starts true, so a completion event before PlayWinPatterns only detaches the tiles.
        /// </summary>
        bool _stopPlayingWinPattern;  //Incase view is dismissed during a play
        List<Bingo.WinPattern> _winPatterns;

        /// <summary>
        /// Room id and completion are read once here. Later completion changes reach this
        /// controller only through UpdateCollectibleBoardViewWithNewBingo.
        /// </summary>
        public CollectibleBoardViewController(ICollectibleBoardViewControllerDataSource dataSource, Action showEndCallback = null)
        {
            _dataSource = dataSource;
            if (_dataSource.RewardedCollectibles != null)
            {
                _rewardedCollectibleList = _dataSource.RewardedCollectibles;
            }
            _collectibleList = Collectibles.CollectibleManagerFactory.GetManager().GetCollectibles(_dataSource.RoomId).ToList();
            
            _collectibleItemViewControllerCollection = new ViewControllerCollection<CollectibleItemViewController>(this);
            
            _hasNewCollectibleBingo = false;
            _isCollectionComplete = _dataSource.IsCollectionComplete;
            _winPatterns = new List<Bingo.WinPattern>();
            _stopPlayingWinPattern = true;

            _showEndCallback = showEndCallback;
        }
        
        public void Present()
        {
            ShowView();
        }

        void ShowView()
        {
            // The callback runs once the prefab is found or created. It wires the board view
            // before Show so that the view's show and dismiss events reach this controller.
            _viewLoadRequest = ViewManagerRegistry.NamedViewManager(_dataSource.CollectibleBoardContainerName).FindReuseOrCreate<ReusableView>(kViewPrefabName, reusableView =>
            {
                _reusableView = reusableView;
                _collectibleBoardView = _reusableView.GetComponent<CollectibleBoardView>();
                _collectibleBoardView.Configure(new CollectibleBoardViewConfig
                {
                    collectibleBoardViewDelegate = this,
                    collectibleBoardViewDatasource = this
                });
                _reusableView.SubscribeToViewEvents(this);
                _reusableView.Show();
            });
        }

        /// <summary>
        /// Present must have run first, since _viewLoadRequest is only assigned in ShowView.
        /// Cancelling covers a load still in progress; hiding covers a view already shown.
        /// </summary>
        public void Dismiss()
        {
            _viewLoadRequest.Cancel();
            if (_reusableView != null)
            {
                _reusableView.Hide();
            }
        }

        public void OnViewShowEnd (UnityEngine.GameObject view)
        {
            if(_showEndCallback != null)
            {
                _showEndCallback();
            }
        }

        /// <summary>
        /// Item controllers are cleared and the completion handler is removed, so a flash already
        /// running cannot restart the win-pattern loop on a hidden board.
        /// </summary>
        public void OnViewDismiss (UnityEngine.GameObject view)
        {
            _collectibleItemViewControllerCollection.Clear();
            if (_reusableView != null)
            {
                _reusableView.UnsubscribeToViewEvents(this);
                _reusableView = null;
            }
            if (_collectibleTweenController != null)
            {
                _collectibleTweenController.OnCompleteEvent -= OnCollectibleFlashAnimComplete;
            }
        }

        #region CollectibleBoardViewDelegate

        /// <summary>
        /// Entry point from the board view once its tiles exist. The completion handler hooked here
        /// is what advances win-pattern playback. Refresh then builds or updates one item
        /// controller per collectible.
        /// </summary>
        public void PresentCollectibleCollection(TweenController collectibleTweenController, CollectibleItemView[] itemViews)
        {
            _collectibleItemViews = itemViews;
            _collectibleTweenController = collectibleTweenController;
            _collectibleTweenController.OnCompleteEvent += OnCollectibleFlashAnimComplete;  //This needs to be called over when any winpatterns is played.
            _collectibleItemViewControllerCollection.Refresh();
        }

        #endregion

        #region CollectibleBoardViewDatasource
        
        public string CollectionCardImageName
        {
            get { return _dataSource.CollectionCardImageName; }
        }
        
        public bool PlayIntroAnimation
        {
            get { return _dataSource.PlayIntroAnimation; }
        }

        public bool IsCollectionComplete
        {
            get { return _isCollectionComplete; }
        }

        public bool HasNewCollectibleBingo
        {
            get { return _hasNewCollectibleBingo; }
        }

        #endregion

        #region CollectibleItemViewControllerDataSource

        private int RoomId
        {
            get
            {
                return _dataSource.RoomId;
            }
        }

        /// <summary>
        /// Returns null for any index that ContainsIndex rejects, so an item controller past the
        /// end of the tile array gets no view.
        /// </summary>
        public CollectibleItemView GetItemViewAtIndex(int index)
        {
            if (_collectibleItemViews.ContainsIndex(index))
            {
                return _collectibleItemViews[index];
            }
            return null;
        }

        #endregion

        #region IViewControllerCollectionDelegate<CollectibleItemViewController>

        public CollectibleItemViewController MakeViewController(int index)
        {
            CollectibleItemViewController viewController = new CollectibleItemViewController(this);
            ConfigureViewController(viewController, index);
            return viewController;
        }

        /// <summary>
        /// Chooses the icon and bingo flag for each tile. Example: an owned collectible that is not
        /// pending gets its Icon, while an owned one still in the reward list gets SilhouetteIcon.
        /// IsBingoed is false whenever the collection is complete. Otherwise it is true only when
        /// the collectible is in a completed win pattern and is also shown as owned.
        /// </summary>
        public void ConfigureViewController(CollectibleItemViewController viewController, int index)
        {
            Collectibles.ICollectible collectible = _collectibleList[index];

            string iconName = ShowCollectibleOwned(collectible) ? collectible.Icon : collectible.SilhouetteIcon;

            viewController.Index = index;
            viewController.IconName = iconName;
            viewController.IsBingoed = IsCollectionComplete ? false : IsCollectibleBingoed(collectible) ? ShowCollectibleOwned(collectible) : false;
        }

        /// <summary>
        /// One item controller per collectible in the room.
        /// </summary>
        public int PoolCount
        {
            get
            {
                return _collectibleList.Count;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// A collectible is shown as owned only when the manager reports it owned and it is not
        /// waiting in the reward list.
        /// </summary>
        private bool ShowCollectibleOwned(Collectibles.ICollectible collectible)
        {
            bool owned = Collectibles.CollectibleManagerFactory.GetManager().IsCollectibleOwned(RoomId, collectible.CollectibleId);
            return owned && !IsCollectibleRewarded(collectible);
        }

        /// <summary>
        /// Linear match on CollectibleId. Duplicate entries all match, and each one is released by
        /// a separate call.
        /// </summary>
        private bool IsCollectibleRewarded(Collectibles.ICollectible collectible)
        {
            for (int index = 0; index < _rewardedCollectibleList.Count; ++index)
            {
                if (_rewardedCollectibleList[index].CollectibleId == collectible.CollectibleId)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsCollectibleBingoed(Collectibles.ICollectible collectible)
        {
            return Collectibles.CollectibleManagerFactory.GetManager().IsCollectiblePartOfCompletedWinPattern(RoomId, collectible.CollectibleId);
        }

        /// <summary>
        /// Looks up the sound file mapped to the board-populate key, with an empty default, and
        /// plays it as a sound effect.
        /// </summary>
        private void PlayCollectibleAnimationSound()
        {
            string audioEffect = GameContextModel<Bingo.SoundDefinitionListMessage, Bingo.SoundDefinitionList>
                .Instance.MapKeyToFile("populate_collection_board", string.Empty);
            AudioController.Instance.PlaySFX(audioEffect, 1f, 0f);
        }

        #endregion

        //Called upon recieving collectible to add the item inside its array
        public void AddCollectibleItemToBoard()
        {
            // Releases the first pending reward in list order and plays the sound; with nothing
            // pending it only refreshes. Example: pending [A, B] becomes [B], so A's tile now
            // shows its icon if owned, while B stays a silhouette.
            if(_rewardedCollectibleList.Count > 0)
            {
                _rewardedCollectibleList.RemoveAt(0);
                PlayCollectibleAnimationSound();
            }
            _collectibleItemViewControllerCollection.Refresh();
        }

        public UnityEngine.Transform CollectibleItemViewTransform(Collectibles.ICollectible collectible)
        {
            // Indexes the item collection by TileIndex, which assumes a collectible's TileIndex
            // equals its position in _collectibleList. A controller gets its transform only after
            // its view has been configured.
            return _collectibleItemViewControllerCollection[collectible.TileIndex].ViewTransform;
        }

        public void UpdateCollectibleBoardViewWithNewBingo(bool hasNewBingo, bool isCollectionComplete)
        {
            // Updates the cached bingo and completion flags. The board view then redraws its own
            // state before every tile is reconfigured with the new completion value.
            _hasNewCollectibleBingo = hasNewBingo;
            _isCollectionComplete = isCollectionComplete;
            _collectibleBoardView.UpdateCollectibleBoardState();
            _collectibleItemViewControllerCollection.Refresh();
        }

#region Collectible bug fix points 2  
        public void PlayWinPatterns(List<Bingo.WinPattern> winPatterns)
        {
            // Restarts playback from the first pattern. PresentCollectibleCollection must already
            // have supplied the tween controller and the tile views.
            _winPatterns = winPatterns;
            _winPatternPlayedIndex = 0;
            _stopPlayingWinPattern = false;
            PlayWinPattern();
        }

        public void StopPlayingWinPattern()
        {
            // Takes effect at the next flash completion, which detaches all tiles and then returns
            // without replaying.
            _stopPlayingWinPattern = true;
        }

        private void PlayWinPattern()
        {
            // Each call detaches every tile, attaches the current pattern's tiles and plays the
            // shared tween once; its completion calls back here. Example: with two patterns it
            // plays 0, then 1; index 2 is past the end, so it resets to 0 and recurses to play 0
            // again. With an empty list it only detaches, and the loop ends.
            ClearTweenController();
            if (_stopPlayingWinPattern)
            {
                return;
            }
            if (_winPatternPlayedIndex < _winPatterns.Count)
            {
                var tiles = _winPatterns[_winPatternPlayedIndex].TileIndices;
                for (int index = 0; index < tiles.Length; ++index)
                {
                    // Tile indices address the item collection directly, so collection order must
                    // match tile order.
                    _collectibleItemViewControllerCollection[tiles[index]].AttachTweenController(_collectibleTweenController);
                }
                _winPatternPlayedIndex++;
                _collectibleTweenController.PlayOneShot(null, null);
            }
            else if (_winPatterns.Count > 0)
            {
                _winPatternPlayedIndex = 0;
                PlayWinPattern();
            }
        }

        private void ClearTweenController()
        {
            // Detaching every tile, not just the last pattern's tiles, keeps one pattern's flash
            // off the tiles of the next.
            for (int index = 0; index < _collectibleItemViewControllerCollection.Count; ++index)
            {
                _collectibleItemViewControllerCollection[index].RemoveTweenController();
            }
        }

        private void OnCollectibleFlashAnimComplete()
        {
            PlayWinPattern();
        }

#endregion

    }
}
