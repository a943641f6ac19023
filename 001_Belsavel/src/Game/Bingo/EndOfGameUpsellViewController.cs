/*
 * Presents the extra-balls offer dialog and handles its outcome. Present queues ShowView with the
 * presentation manager. ShowView reuses or creates the dialog, configures the view with this
 * controller's handlers, shows the dialog and tracks the page view. Each countdown tick restarts a
 * one-second radial sweep. Accepting either opens the favor currency store when the user cannot
 * pay, or spends the room's cost, records a change event, raises BoughtExtraBalls and calls the
 * caller's callback. Dismiss cancels a pending load, removes the queued show, hides the dialog and
 * stops the sweep.
 */
#region

using System;
using System.Collections;

using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.AppConstants;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.CurrencyShop;
using Belsavel.Rewards;
using Belsavel.S8Log;
using Belsavel.UI;

using UnityEngine;
using UnityEngine.UI;



#endregion


namespace Belsavel.Game.Bingo
{
public class EndOfGameUpsellViewController : IViewEventSubscriber, IViewDismissSubscriber
{
    private const string kViewNameForTracking = "ExtraBingoOverlayView";
    private const string kChannelNameForTracking = "ExtraBalls";

    // Outlets
    private ReusableDialog _dialog;
    private EndOfGameUpsellView _view;

    // Properties
    private ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();
    private CoroutineHelper _radialCoroutineHelper;
    private Action _upsellButtonCallback;
    private Action _declinedUpsellButtonCallback;

    private int _countdownStartNumber;
    private int _extraBallsCount;

    /// <summary>
    /// Starting with an empty handler lets the event be raised with no subscribers.
    /// </summary>
    public event Action BoughtExtraBalls = () => { };


    public EndOfGameUpsellViewController(int countdownStartNumber, 
        int extraBallsCount, 
        Action upsellButtonCallback, 
        Action declinedUpsellButtonCallback)
    {
        _countdownStartNumber = countdownStartNumber;
        _extraBallsCount = extraBallsCount;
        _upsellButtonCallback = upsellButtonCallback;
        _declinedUpsellButtonCallback = declinedUpsellButtonCallback;
    }
        

    public static void Present(EndOfGameUpsellViewController controller, ViewPresentation type = ViewPresentation.Immediate)
    {
        ViewPresentationManager.Instance.Push(controller.ShowView, type);
    }

    private void ShowView()
    {
        // Configuration happens in the load callback, so _dialog and _view stay null until the
        // dialog exists. Dismiss and OnViewDismiss check _dialog for that reason.
        _viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(
            "EndOfGameUpsellDialog",
            (ReusableDialog dialog) =>
            {
                _dialog = dialog;
                _view = _dialog.GetComponent<EndOfGameUpsellView>();
                _view.Configure(new EndOfGameUpsellConfig() {
                    totalSeconds = _countdownStartNumber,
                    extraBallsCount = _extraBallsCount,
                    formatter = (long seconds) => { return seconds.ToString(); }, 
                    onCountingDownCallback = HandleCountdownUpdated, 
                    upsellButtonCallback = HandleUpsellButtonPressed, 
                    declinedUpsellButtonCallback = HandleDeclinedUpsellButtonPressed, 
                    currencyAmount = GetEndOfGameUpsellCurrencyCost().GetSingularCurrencyAmount()
                });
                _dialog.SubscribeToViewEvents(this);

                _dialog.Show();
                S8LogIAPTracker.TrackPageView(kViewNameForTracking, kChannelNameForTracking);
            });
    }

    public void Dismiss()
    {
        // The load is canceled and the queued ShowView removed, so a dialog dismissed before it
        // appears never opens later.
        _viewLoadRequest.Cancel();
        ViewPresentationManager.Instance.Remove(ShowView);

        if (_dialog != null)
        {
            _dialog.Hide();
        }
           
        if (_radialCoroutineHelper != null)
        {
            _radialCoroutineHelper.Stop();
        }
    }

    public void OnViewDismiss(GameObject view)
    {
        ViewPresentationManager.Instance.Remove(ShowView);

        if (_dialog != null)
        {
            _dialog.UnsubscribeToViewEvents(this);
        }
    }

    /// <summary>
    /// Each tick stops the previous sweep. A positive remaining count starts a new one-second sweep
    /// from empty. A count of zero or less leaves the ring full.
    /// </summary>
    private void HandleCountdownUpdated(long remaining)
    {
        if (_radialCoroutineHelper != null)
        {
            _radialCoroutineHelper.Stop();
        }

        if (remaining > 0)
        {
            _radialCoroutineHelper = CoroutineHelper.StartCoroutine(RadialCoroutine());
        }
        else
        {
            _view.UpdateCountdownRadialPercentage(1f);
        }
    }

    private IEnumerator RadialCoroutine()
    {
        var maxTime = 1f;
        // With maxTime at 1, the fill fraction equals the seconds elapsed. For example, 0.5
        // seconds in gives 0.5, which the view snaps to 0.5 with 8 steps. The final line forces a
        // full ring, since the loop ends before reaching 1.
        for (var time = 0f; time < maxTime; time += Time.deltaTime)
        {
            _view.UpdateCountdownRadialPercentage(time / maxTime);
            yield return null;
        }

        _view.UpdateCountdownRadialPercentage(1f);
    }

    private void HandleUpsellButtonPressed()
    {
        var gameStats = BingoGameStats.CurrentInstance;
        var gCost = GetEndOfGameUpsellCurrencyCost();
        // A user who cannot afford the cost is sent to the favor currency store. A failed purchase
        // is tracked, and neither the upsell callback nor BoughtExtraBalls runs.
        if (!CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(gCost))
        {
            // Go to favor shop.
            var storeController = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId);
            CurrencyStoreViewController.Present(storeController);
            S8LogIAPTracker.TrackPurchase(kViewNameForTracking, gCost, false);
            return;
        }

        // Currency is spent before the change event is queued, the event raised and the callback
        // invoked. Success is tracked last.
        CurrencyManagerFactory.GetCurrencyManager().SpendAllCurrency(gCost);

        var buyExtraBallsMessage = new BuyExtraBallsChangeEventMessage(gameStats.RoomId, gameStats.ExtraBallsUpsellShowCount);
        ChangeEventController.Instance.AddChangeEvent(buyExtraBallsMessage);

        BoughtExtraBalls();

        _upsellButtonCallback();
        S8LogIAPTracker.TrackPurchase(kViewNameForTracking, gCost, true);
    }

    private void HandleDeclinedUpsellButtonPressed()
    {
        _declinedUpsellButtonCallback();
    }

    /// <summary>
    /// The cost is the BuyMoreBallsCurrencyCost of the room named by the current game stats.
    /// </summary>
    private ICurrencyCost GetEndOfGameUpsellCurrencyCost()
    {
        var gameStats = BingoGameStats.CurrentInstance;
        var roomId = gameStats.RoomId;

        var room = GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(roomId);
        var currencyCost = room.BuyMoreBallsCurrencyCost;
        return currencyCost;
    }
}
}
