/*
 * Runs the collectibles dialog for one room at a time. Present queues ShowView with the
 * presentation manager, which pauses the main canvas snapshot and loads the dialog. When the
 * dialog begins showing, it builds a board controller and a win-pattern cycle controller, both of
 * which read their settings from this object. The previous and next buttons move through the rooms
 * that have collectibles, rebuild the board and relabel the dialog. Dismissal unsubscribes, takes
 * ShowView back out of the presentation manager and dismisses both sub-controllers.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using Belsavel.Game.Bingo;
using System.Collections.Generic;
using Belsavel.Game.Collectibles;

namespace Belsavel.Game
{
    public class CollectiblesViewController : IWinPatternCycleViewControllerDataSource, ICollectibleBoardViewControllerDataSource, ICollectiblesViewDelegate, ICollectiblesViewDatasource, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        #region Static Methods

        public static void Present(CollectiblesViewController collectiblesVC, ViewPresentation type = ViewPresentation.Immediate)
        {
            // The dialog appears when the presentation manager runs ShowView, immediately or later
            // depending on type.
            ViewPresentationManager.Instance.Push(collectiblesVC.ShowView, type);
        }

        #endregion

        #region Constructor

        public CollectiblesViewController(IRoom room, ICollectiblesViewControllerDelegate collectiblesViewDelegate = null)
        {
            _room = room;
            // The room list is fetched once here, so navigation only moves through the rooms known
            // at construction.
            _roomList = GameContextModel<RoomListMessage, RoomList>.Instance.GetRoomsWithCollectibles();
            // A missing delegate is replaced by a no-op one, so later code can call it without
            // checks.
            _collectiblesViewDelegate = collectiblesViewDelegate ?? new NullCollectiblesViewControllerDelegate();
        }

        #endregion

        #region Private Members

        private const string kViewPrefabName = "CollectiblesDialog";
        private const string kWinPatternCycleViewPrefabName = "BingoWinPatternsHorizontalView";
        private const string kWinPatternCycleViewContainerName = "WinPatternsCycleCanvas";
        private const string kWinPatternGridPrefabName = "BingoWinPatternsSmallGridView";
        private const string kWinPatternHighlightedTilePrefabName = "BingoWinPatternsSmallHighLightView";
        private const string kCollectibleBoardContainerName = "CollectibleBoardCanvas";

        private ReusableDialog _dialog;
        private CollectiblesView _view;
        private ICollectiblesViewControllerDelegate _collectiblesViewDelegate;
        private IRoom _room;
        private IList<IRoom> _roomList;

#endregion

        #region Protected Methods

        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(kViewPrefabName, dialog =>
            {
                _dialog = dialog;
                _view = _dialog.GetComponent<CollectiblesView>();
                _view.Configure(new CollectiblesViewConfig
                {
                    collectiblesViewDelegate = this,
                    collectiblesViewDatasource = this
                });
                // Get-or-add keeps a reused dialog from collecting duplicate components each time
                // it is shown.
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                // Subscribing before Show lets OnViewShowBegin build the sub-controllers as the
                // dialog appears.
                _dialog.SubscribeToViewEvents(this);
                _dialog.Show();
            });
        }

        public void Dismiss()
        {
            // Only hides the dialog; cleanup happens in OnViewDismiss when the dialog reports its
            // dismissal.
            if (_dialog != null)
            {
                _dialog.Hide();
            }
        }

        /// <summary>
        /// The board controller reads this through PlayIntroAnimation. Navigation sets it true, and
        /// it is cleared only when the dialog next begins showing, so it stays on for every rebuild
        /// in between.
        /// </summary>
        private bool _playCollecitbleBoardIntroAnimation;

        public void OnViewShowBegin(GameObject view)
        {
            // disable the intro animation as we need it in refresh for other commands
            _playCollecitbleBoardIntroAnimation = false;
            PresentSubViewControllers();
        }

        public void OnViewDismiss(GameObject view)
        {
            // Pairs with the Push in Present, taking ShowView back out of the presentation
            // manager.
            ViewPresentationManager.Instance.Remove(ShowView);

            // cleanup
            _dialog.UnsubscribeToViewEvents(this);
            _dialog = null;
            // Each sub-controller is null-checked, so a dismissal before the show began does
            // nothing to them.
            DismissSubViewControllers();
        }

        #endregion

        #region ICollectiblesViewDatasource

        public string CollectibleName { get { return String.Format(AppSharedStrings.CollectiblesDialogHeader, _room.DisplayName); } }

        public string CollectiblesProgressLabel
        {
            get
            {
                // Builds the progress text from a localized key with two arguments: the number
                // earned in this room and the per-room maximum from app constants.
                int numEarnedCollectibles = CollectibleManagerFactory.GetManager().GetNumCollectiblesEarned(_room.RoomId);
                return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("COLLECTIBLES_DIALOG:COLLECTIBLE_PROGRESS", numEarnedCollectibles, GameContextModel<AppConstantsMessage, AppConstants>.Instance.MaxCollectiblesPerRoom);
            }
        }

        public bool IsSpecialWorld
        {
            // Looks up the room's world on every read, so after navigation the background follows
            // the new room's world.
            get { return GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(_room.WorldId).IsSpecial; }
        }

        #endregion

        #region ICollectiblesViewDelegate

        public void OnCloseButtonPressed()
        {
            Dismiss();
        }

        /// <summary>
        /// Dismisses the dialog and notifies the delegate first. If the room cannot be entered, it
        /// goes to the lobby and shows the room's entry error; otherwise it goes straight to the
        /// bingo room.
        /// </summary>
        public void OnPlayThemeButtonPressed()
        {
            // Close the dialog
            Dismiss();
            _collectiblesViewDelegate.OnPlayThemePressed();
            if (!_room.CanEnterRoom())
            {
                ApplicationController.Instance.GoToLobby(_room.WorldId, _room.RoomId);
                _room.ShowEnterRoomErrorMessage();
            }
            else
            {
                ApplicationController.Instance.GoToBingoRoom(_room.RoomId);
            }
        }

        public void OnPreviousCollectibleButtonPressed()
        {
            // Previous and next change only _room. Refresh then rebuilds the board, whose data
            // source getters all read the new room.
            _room = _roomList.GetPreviousRoom(_room.RoomId);
            _playCollecitbleBoardIntroAnimation = true;
            Refresh();
        }

        public void OnNextCollectibleButtonPressed()
        {
            _room = _roomList.GetNextRoom(_room.RoomId);
            _playCollecitbleBoardIntroAnimation = true;
            Refresh();
        }

        #endregion

        #region WinPatternCycleViewControllerDataSource implementation

        public int[] TileIndicesForWinPatternId(int winPatternId)
        {
            // Looks up the id among Collection-type win patterns and returns its tile indices.
            return GameContextModel<WinPatternListMessage, WinPatternList>.Instance.LoadById(winPatternId, WinPatternType.Collection).TileIndices;
        }

        public int[] WinPatternForGroup(int groupIndex)
        {
            // The group index must be below WinPatternGroupCount. Each group yields an array of
            // pattern ids for the cycle view.
            return GameContextModel<WinPatternListMessage, WinPatternList>.Instance.GroupedCollectionWinPatterns[groupIndex].patternIds;
        }

        public int WinPatternGroupCount
        {
            get { return GameContextModel<WinPatternListMessage, WinPatternList>.Instance.GroupedCollectionWinPatterns.Length; }
        }

        public string ViewPrefabName { get { return kWinPatternCycleViewPrefabName; } }
        public string WinPatternContainerName { get { return kWinPatternCycleViewContainerName; } }
        public string GridPrefabName { get { return kWinPatternGridPrefabName; } }
        public string HighlightedTilePrefabName { get { return kWinPatternHighlightedTilePrefabName; } }
        #endregion

        #region CollectibleBoardViewControllerDataSource

        public string CollectionCardImageName { get { return _room.CollectionCardImage; } }
        public string CollectibleBoardContainerName { get { return kCollectibleBoardContainerName; } }

        public int RoomId { get { return _room.RoomId; } }
        public bool PlayIntroAnimation { get { return _playCollecitbleBoardIntroAnimation; } }
        /// <summary>
        /// Queried from the manager on every read, but the board controller copies it only once,
        /// when constructed.
        /// </summary>
        public bool IsCollectionComplete { get { return CollectibleManagerFactory.GetManager().IsCollectionComplete(RoomId); } }
        /// <summary>
        /// This dialog has no pending rewards, so the board keeps its empty list and every owned
        /// collectible shows its icon at once.
        /// </summary>
        public IList<ICollectible> RewardedCollectibles { get { return null; } }

        #endregion


        #region Sub ViewControllers

        private WinPatternCycleViewController _winPatternCycleVC;
        private CollectibleBoardViewController _collectibleBoardVC;

        void Refresh()
        {
            // The old board is dismissed before a new controller is made for the current room. The
            // win-pattern cycle view is kept, and reconfiguring the dialog refreshes its header,
            // progress label and background.
            DismissCollectibleBoardView();
            PresentCollectibleBoardView();
            _view.Configure(new CollectiblesViewConfig
            {
                collectiblesViewDelegate = this,
                collectiblesViewDatasource = this
            });
        }

        void PresentSubViewControllers()
        {
            PresentCollectibleBoardView();
            PresentWinPatterCycleView();
        }

        void DismissSubViewControllers()
        {
            // Each sub-controller is dismissed and dropped only if it exists, so a second call
            // does nothing.
            if (_collectibleBoardVC != null)
            {
                DismissCollectibleBoardView();
                _collectibleBoardVC = null;
            }
            if (_winPatternCycleVC != null)
            {
                DismissWinPatterCycleView();
                _winPatternCycleVC = null;
            }
        }

        void PresentCollectibleBoardView()
        {
            // A fresh controller on every rebuild; it reads the room id and completion from this
            // object when constructed.
            _collectibleBoardVC = new CollectibleBoardViewController(this);
            _collectibleBoardVC.Present();
        }

        void PresentWinPatterCycleView()
        {
            _winPatternCycleVC = new WinPatternCycleViewController(this);
            _winPatternCycleVC.Configure(new WinPatternCycleViewControllerConfig { IsAnimated = false });
            _winPatternCycleVC.Present();
        }

        void DismissCollectibleBoardView()
        {
            _collectibleBoardVC.Dismiss();
        }

        void DismissWinPatterCycleView()
        {
            _winPatternCycleVC.Dismiss();
        }
        #endregion
    }

    /// <summary>
    /// No-op delegate used when the constructor is given none.
    /// </summary>
    public class NullCollectiblesViewControllerDelegate : ICollectiblesViewControllerDelegate
    {
        public NullCollectiblesViewControllerDelegate()
        {
        }

        public void OnPlayThemePressed()
        {
        }
    }

}
