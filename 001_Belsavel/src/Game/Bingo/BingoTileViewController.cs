/*
 * Connects one tile's data and its card controller to a BingoTileView. Present configures the view
 * with a data source and this controller as its delegate, then subscribes to tile and card events.
 * Each event is turned into a view animation or refresh. Dismiss tears the view down and
 * unsubscribes, and Dispose also disposes the delegate. A factory builds controllers, and a static
 * locator holds the factory that callers must register before use.
 */
using UnityEngine;
using Belsavel.Core.AppConstants;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
public class BingoTileViewController : System.IDisposable, IBingoTileViewDelegate
{
    private IBingoCardController _cardController;
    private IBingoTileData _tileData;
    private BingoTileView _view;
    private IBingoTileViewDataSource _viewDataSource;
    private IBingoTileViewControllerDelegate _viewControllerDelegate;


    public BingoTileViewController(
        IBingoTileViewDataSource viewDataSource,
        IBingoTileData tileData,
        IBingoCardController cardController,
        BingoTileView view)
    {
        _cardController = cardController;
        _tileData = tileData;
        _view = view;
        _viewDataSource = viewDataSource;
        // The placeholder delegate lets Present and Dismiss notify safely when SetDelegate is
        // never called.
        _viewControllerDelegate = NullBingoTileViewControllerDelegate.Instance;
    }


    #region Public API


    public void SetDelegate(IBingoTileViewControllerDelegate vcDelegate)
    {
        _viewControllerDelegate = vcDelegate;
    }


    /// <summary>
    /// The view has to be configured before the delegate is told it was presented. Listeners are
    /// added last, so no tile event reaches an unconfigured view.
    /// </summary>
    public void Present()
    {
        var config = new BingoTileViewConfig();
        config.DataSource = _viewDataSource;
        config.Delegate = this;

        _view.Configure(config);

        _viewControllerDelegate.HandleTileViewPresented(_view);
        AddListeners();
    }


    public void RefreshView()
    {
        if (_view == null)
        {
            return;
        }

        _view.Refresh();
    }


    /// <summary>
    /// The delegate hears about the dismissal before the view is disposed. Nulling _view afterwards
    /// makes every later event handler return early. Calling Dismiss twice only repeats the
    /// unsubscribe, which is harmless.
    /// </summary>
    public void Dismiss()
    {
        if (_view != null)
        {
            _viewControllerDelegate.HandleTileViewWillBeDismissed(_view);
            _view.Dispose();
            _view = null;
        }

        RemoveListeners();
    }


    public void Dispose()
    {
        Dismiss();
        _viewControllerDelegate.Dispose();
    }


    #endregion


    #region Private Methods


    private void AddListeners()
    {
        _tileData.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;
        _tileData.TileIncorrectlyDaubed += HandleTileIncorrectlyDaubed;
        _tileData.TileUndaubed += HandleTileUndaubed;
        _tileData.SpecialTileActivated += HandleSpecialTileActivated;
        _tileData.SpecialTileCollected += HandleSpecialTileCollected;
        _cardController.InvalidDaubPrevented += HandleInvalidDaubPrevented;

        // The ball listener is needed only while hints are off. It lets the tile notice the moment
        // a called ball makes its hint appear.
        if (!_viewDataSource.ShouldShowHints)
        {
            _cardController.BallCaller.BallsCalled += HandleBallsCalled;
        }
    }

    private void RemoveListeners()
    {
        _tileData.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;
        _tileData.TileIncorrectlyDaubed -= HandleTileIncorrectlyDaubed;
        _tileData.TileUndaubed -= HandleTileUndaubed;
        _tileData.SpecialTileActivated -= HandleSpecialTileActivated;
        _tileData.SpecialTileCollected -= HandleSpecialTileCollected;
        _cardController.InvalidDaubPrevented -= HandleInvalidDaubPrevented;

        // Removing a handler that was never added is a no-op for C# events, so this runs whether
        // or not hints were off at Present.
        _cardController.BallCaller.BallsCalled -= HandleBallsCalled;
    }


    /// <summary>
    /// A click toggles the tile: a daubed tile is undaubed and any other tile is daubed, both by
    /// number through the card controller.
    /// </summary>
    public void HandleTileClicked()
    {
        if (_tileData.IsDaubed)
        {
            _cardController.UndaubTile(_tileData.Number);
        }
        else
        {
            _cardController.DaubTile(_tileData.Number);
        }
    }


    /// <summary>
    /// Once hints become visible, for example after this tile's number is called, the listener
    /// removes itself and refreshes the view one time.
    /// </summary>
    private void HandleBallsCalled(Ball[] balls)
    {
        if (_viewDataSource.ShouldShowHints)
        {
            _cardController.BallCaller.BallsCalled -= HandleBallsCalled;
            RefreshView();
        }
    }


    private void HandleTileCorrectlyDaubed(IBingoTileData tileData)
    {
        if (_view == null)
        {
            return;
        }

        _view.CorrectlyDaubTile();
    }


    private void HandleTileIncorrectlyDaubed(IBingoTileData tileData)
    {
        if (_view == null)
        {
            return;
        }

        _view.IncorrectlyDaubTile();
    }


    private void HandleInvalidDaubPrevented(IBingoCardController cardController, IBingoTileData tileData)
    {
        // The card raises this event for any tile, so each controller reacts only to its own tile
        // index.
        if (tileData.Index != _tileData.Index)
        {
            return;
        }

        if (_view == null)
        {
            return;
        }

        _view.InvalidDaubPrevented();
    }


    private void HandleTileUndaubed(IBingoTileData tileData)
    {
        if (_view == null)
        {
            return;
        }

        _view.UndaubTile();
    }


    private void HandleSpecialTileActivated(IBingoTileData tileData, ISpecialBingoTileData specialTileData)
    {
        if (_view == null)
        {
            return;
        }

        _view.HandleSpecialTileActivated(specialTileData, true);
    }

    private void HandleSpecialTileInitiallyActivated(ISpecialBingoTileData specialTileData)
    {
        if (_view == null)
        {
            return;
        }

        _view.HandleSpecialTileActivated(specialTileData, false);
    }


    private void HandleSpecialTileCollected(IBingoTileData tileData, ISpecialBingoTileData specialTileData)
    {
        if (_view == null)
        {
            return;
        }

        _view.HandleSpecialTileCollected(specialTileData);
    }

    #endregion
}





/// <summary>
/// Each controller gets a fresh BingoTileViewData that wraps the same tile data and card controller
/// it is given, serving as its view data source.
/// </summary>
public class BingoTileViewControllerFactory : System.IDisposable, IBingoTileViewControllerFactory
{
    public BingoTileViewControllerFactory()
    {
    }

    public BingoTileViewController MakeBingoTileViewController(
        IBingoTileData tileData, 
        IBingoCardController cardController,
        BingoTileView tileView)
    {
        var viewData = new BingoTileViewData(tileData, cardController);
        var controller = new BingoTileViewController(viewData, tileData, cardController, tileView);
        return controller;
    }

    public void Dispose()
    {
    }
}


public class BingoTileViewControllerFactoryLocator
{
    private static IBingoTileViewControllerFactory _factory;

    public BingoTileViewControllerFactoryLocator()
    {
    }


    static BingoTileViewControllerFactoryLocator()
    { 
    }

    public static void SetFactory(IBingoTileViewControllerFactory factory)
    {
        _factory = factory;
    }

    /// <summary>
    /// SetFactory must run first. Until it does, GetFactory throws instead of returning null.
    /// </summary>
    public static IBingoTileViewControllerFactory GetFactory()
    {
        if (_factory == null)
        {
            throw new System.Exception("factory not set for IBingoTileViewControllerFactory. Please make sure to call SetFactory on initialization.");
        }

        return _factory;
    }
}

}   // end namespace
