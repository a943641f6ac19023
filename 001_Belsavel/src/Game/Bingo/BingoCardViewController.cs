/*
 * Links one card controller to one card view. Present fetches a card from BingoCardFactory under
 * the parent given to the constructor, then calls Refresh. Refresh dismisses existing tile and
 * overlay controllers and reconfigures the view with this object as both delegate and data source.
 * The view calls back into the IBingoCardViewDelegate methods, which create a controller for each
 * tile and overlay. They also create a progress controller for pathfinding game types, and a
 * button controller when the game type shows one. Those last two survive refreshes and are only
 * reconfigured; Dismiss releases them together with the card.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.ThirdParty;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
	public class BingoCardViewController : IBingoCardViewDataSource, IBingoCardViewDelegate, IViewControllerCollectionElement
	{
		/// <summary>
		/// Must be set before Present or Refresh; without it Refresh leaves the card unconfigured.
		/// </summary>
		public IBingoCardController CardController { get; set; }
        public int CardIndex { get; set; }

        GameObject _cardParent;		
        BingoTileViewController[] _tileViewControllers;
        BingoCardView _cardView;

        PathfindingCardProgressViewController _pathfindingCardProgressViewController;
        BingoButtonViewController _buttonViewController;
        BingoLockoutViewController _lockoutViewController;
        BingoBingoedViewController _bingoedViewController;
        BingoAutoDaubViewController _autoDaubViewController;


        /// <summary>
        /// Only usable between Present and Dismiss, since _cardView is null outside that window.
        /// </summary>
        public Transform CardTransform { get { return _cardView.transform; } }

        public BingoCardViewController (GameObject parentObject)
        {
            _cardParent = parentObject;
        }

        #region IBingoCardControllerDataSource Impl
        public string GameCardImage
        {
            get
            {
                // Looks up the current room on every read. The card view reads it once per
                // Configure to load its background.
                IRoom room = RoomList.Instance.LoadById(BingoGameStats.CurrentInstance.RoomId);
                return room.GameCardImage;
            }
        } 
		#endregion

        #region Pubic Methods
        public void Present ()
		{
            _cardView = BingoCardFactory.MakeCard(_cardParent, CardIndex);
			Refresh();
		}

        public void Refresh()
        {
            if (CardController != null)
            {
                // Old overlay and tile controllers are dismissed first, because the delegate
                // methods called from Configure create new ones every time.
                ResetViewControllers();
                _cardView.Configure(new BingoCardViewConfig { viewDelegate = this, viewDataSource = this });
            }
        }
		
		public void Dismiss ()
		{
            // Child controllers are dismissed before the card goes back to the pool. The progress
            // and button controllers, which Refresh keeps, are released only here.
            ResetViewControllers();

            if (_pathfindingCardProgressViewController != null)
            {
                _pathfindingCardProgressViewController.DismissProgress();
                _pathfindingCardProgressViewController = null;
            }
            
            if (_cardView != null)
			{
				BingoCardFactory.RemoveCard(_cardView);
				_cardView = null;
			}

            // Purge the button view.
            if (_buttonViewController != null)
            {
                _buttonViewController.DismissBingoButton();
                _buttonViewController = null;
            }
		}

		public void HandleOnLayoutChanged ()
		{
            if (_buttonViewController != null)
            {
                _buttonViewController.HandleLayoutChanged();
            }
		}
        #endregion

        void ResetViewControllers()
        {
            if (_lockoutViewController != null)
            {
                _lockoutViewController.Dismiss();
            }

            if (_bingoedViewController != null)
            {
                _bingoedViewController.Dismiss();
            }

            if (_autoDaubViewController != null)
            {
                _autoDaubViewController.Dismiss();
            }

            if (_tileViewControllers != null)
            {
                for (int i=0; i < _tileViewControllers.Length; i++)
                {
                    _tileViewControllers[i].Dismiss();
                }
                // Nulled so a later reset with no PresentTiles in between skips the loop.
                _tileViewControllers = null;
            }
        }

        #region IBingoCardViewDelegate members
        public void PresentCardProgression(ViewManager anchorViewManager)
        {
            if(!CardController.GameType.IsPathfinding)
            {
                return;
            }

            // An existing progress controller is only reconfigured for the current card
            // controller. Presenting happens once, when it is first created.
            if (_pathfindingCardProgressViewController != null)
            {
                _pathfindingCardProgressViewController.Configure(CardController);
            }
            else
            {
                _pathfindingCardProgressViewController = new PathfindingCardProgressViewController(anchorViewManager);
                _pathfindingCardProgressViewController.Configure(CardController);
                PathfindingCardProgressViewController.Present(_pathfindingCardProgressViewController);
            }
        }

        public void PresentBingoButton(Transform anchorTransform,Transform cardTransform)
        {
            if(!CardController.GameType.ShouldShowBingoButton)
            {
                return;
            }

            if (_buttonViewController != null)
            {
                _buttonViewController.Configure(CardController);
            }
            else
            {
                // ShowLocalBingoButton decides whether the button is placed at the anchor's world
                // position or in a named canvas; see BingoButtonViewController.Present.
                _buttonViewController = new BingoButtonViewController(CardController.ShowLocalBingoButton(),anchorTransform,cardTransform);
                _buttonViewController.Configure(CardController);
                BingoButtonViewController.Present(_buttonViewController);
            }
        }
        
        public void PresentOverlayLockout(GameObject overlayContainer)
        {
            _lockoutViewController = new BingoLockoutViewController(overlayContainer, CardController);
            BingoLockoutViewController.Present(_lockoutViewController);
        }

        public void PresentOverlayBingoed(GameObject overlayContainer)
        {
            _bingoedViewController = new BingoBingoedViewController(overlayContainer, CardController);
            BingoBingoedViewController.Present(_bingoedViewController);
        }
        
        public void PresentOverlayAutoDaub(GameObject overlayContainer)
        {
            _autoDaubViewController = new BingoAutoDaubViewController(overlayContainer, CardController);
            BingoAutoDaubViewController.Present(_autoDaubViewController);
        }
        
        // dependency injection is simulated here by sending an array of tiles into the view component
        public void PresentTiles(BingoTileView[] tileViews)
        {
            // The array is sized by the tile count and filled by each tile's own Index, while the
            // view comes from tileViews in loop order, so every Index must fall in 0 to
            // TileCount-1. Example: with 25 tiles, the tile data at loop step 3 with Index 7 gets
            // tileViews[3] and lands in slot 7.
            _tileViewControllers = new BingoTileViewController[CardController.TileCount];

            IBingoTileViewControllerFactory viewControllerFactory = BingoTileViewControllerFactoryLocator.GetFactory();

            for (int i = 0; i < CardController.TileCount; ++i)
            {
                IBingoTileData tileData = CardController.GetTileDataAtIndex(i);
                _tileViewControllers[tileData.Index] = viewControllerFactory.MakeBingoTileViewController(
                                                                                tileData, 
                                                                                CardController, 
                                                                                tileViews[i]);
                _tileViewControllers[tileData.Index].Present();
            }
        }
        #endregion
    }
}
