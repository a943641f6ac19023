/*
 * Runs the auto-daub dialog. It keeps how many of the player's cards should be auto-daubed, gives
 * the view its cost and labels, and checks that the player can afford the cost before passing the
 * choice to its delegate. Present queues ShowView with the presentation manager. ShowView loads or
 * reuses the "AutoDaubDialog" view and wires it to this controller as both data source and
 * delegate. The confirm, skip and back actions each finish by calling Dismiss, and OnViewDismiss
 * then removes ShowView from the queue and drops the view subscription.
 */
using System.Collections.Generic;

using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game.UI;
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.S8Log;

namespace Belsavel.Game.Bingo
{
    public class AutoDaubViewController : 
        IAutoDaubDataSource,
        IAutoDaubDelegate,
        IViewEventSubscriber,
        IViewDismissSubscriber
    {
        private const string kViewNameForTracking = "AutoDaubOverlayView";

        private int _cardCount;
        /// <summary>
        /// The number of cards to auto-daub, kept between MinCardsAutoDaub and MaxCardsAutoDaub by
        /// OnUpdateAutoDaubCount.
        /// </summary>
        private int _requestedAutoDaubCount;
        private IAutoDaubControllerDelegate _delegate;
        private IAutoDaubControllerDataSource _dataSource;
        private ReusableView _view;
        /// <summary>
        /// Created up front so that Dismiss can call Cancel without a null check, even when
        /// ShowView has not run yet.
        /// </summary>
        private ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();

        public AutoDaubViewController(int cardCount,
                                      IAutoDaubControllerDelegate inDelegate,
                                      IAutoDaubControllerDataSource dataSource)
        {
            _cardCount = cardCount;
            // Starts at the maximum. For example, with 4 cards the count starts at 3 and the view
            // label reads "3 / 4".
            _requestedAutoDaubCount = cardCount - 1;
            _delegate = inDelegate;
            _dataSource = dataSource;
        }

        /// <summary>
        /// The cost is asked for again on every read, for whatever count is current. After
        /// OnUpdateAutoDaubCount, the image and amount labels therefore reflect the new count.
        /// </summary>
        ICurrencyAmount CurrencyAmount
        {
            get
            {
                ICurrencyCost cost = _dataSource.GetAutoDaubCost(_requestedAutoDaubCount);
                return cost.GetSingularCurrencyAmount();
            }
        }

        public string CostImage
        {
            get
            {
                return CurrencyAmount.GetCurrencyThumbnail();
            }
        }

        public string CostAmountLabel
        {
            get
            {
                return CurrencyAmount.Amount.ToString();
            }
        }

        public string AutoDaubCountString
        {
            get
            {
                return string.Format("{0} / {1}", _requestedAutoDaubCount, _cardCount);
            }
        }
        public string CardNumberImageName
        {
            get
            {
                // The format "00" pads to two digits, so 5 cards gives "btn_cardpicker05".
                return string.Format("btn_cardpicker{0:00}", _cardCount);
            }
        }
        public int MaxCardsAutoDaub
        {
            get
            {
               return _cardCount - 1;
            }
        }
        public int MinCardsAutoDaub
        {
            get
            {
                return 1;
            }
        }
        public int RequestedAutoDaubCount
        {
            get
            {
                return _requestedAutoDaubCount;
            }
        }

        /// <summary>
        /// This does not show anything immediately. It pushes ShowView to the presentation manager,
        /// which calls it according to the presentation type.
        /// </summary>
        public static void Present(AutoDaubViewController controller, ViewPresentation type = ViewPresentation.Immediate)
        {
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        #region IAutoDaubDelegate

        /// <summary>
        /// The load callback stores the view before configuring it, so Dismiss and OnViewDismiss
        /// can reach it. It then subscribes for the dismiss notification, shows the view and logs a
        /// page view.
        /// </summary>
        private void ShowView()
        {
            _viewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>("AutoDaubDialog",
                                                           view =>
                                                           {
                                                               _view = view;

                                                               var autoDaubView = view.GetComponent<AutoDaubView>();
                                                               var config = new AutoDaubConfig
                                                               {
                                                                   autoDaubDataSource = this,
                                                                   autoDaubDelegate = this,
                                                               };
                                                               autoDaubView.Configure(config);

                                                               view.SubscribeToViewEvents(this);
                                                               view.Show();

                                                               S8LogIAPTracker.TrackPageView(kViewNameForTracking);
                                                           });
        }

        /// <summary>
        /// Cancels any pending load request. The view is hidden only if the load callback has
        /// already stored it.
        /// </summary>
        public void Dismiss()
        {
            _viewLoadRequest.Cancel();

            if (_view != null)
            {
                _view.Hide();
            }
        }

        #endregion //IAutoDaubDelegate

        #region IViewDismissSubscriber

        public void OnViewDismiss(GameObject view)
        {
            // Removing ShowView keeps the presentation manager from holding onto this dialog once
            // the view has gone away.
            ViewPresentationManager.Instance.Remove(ShowView);

            _view.UnsubscribeToViewEvents(this);
        }
        #endregion //IViewDismissSubscriber

        #region IAutoDaubDataSource

        public void OnUpdateAutoDaubCount(int requestedAutoDaubCount)
        {
            // Clamps to the range 1 to cardCount - 1. With 4 cards, a request of 7 becomes 3 and a
            // request of 0 becomes 1.
            _requestedAutoDaubCount = MathUtils.Clamp(requestedAutoDaubCount, MinCardsAutoDaub, MaxCardsAutoDaub);
        }

        /// <summary>
        /// Looks up the cost for the current count. If the player cannot cover all of it, the
        /// delegate is told, a failed purchase is tracked and the dialog stays open. Otherwise the
        /// count goes to the delegate, a successful purchase is tracked and the dialog closes.
        /// </summary>
        public void OnSelectAutoDaub()
        {
            ICurrencyCost cost = _dataSource.GetAutoDaubCost(_requestedAutoDaubCount);
            
            if (!CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(cost))
            {
                _delegate.HandleUserCantAffordAutoDaubCount(_requestedAutoDaubCount);
                S8LogIAPTracker.TrackPurchase(kViewNameForTracking, cost, false);
                return;
            }

            _delegate.SetAutoDaubCount(_requestedAutoDaubCount);
            S8LogIAPTracker.TrackPurchase(kViewNameForTracking, cost, true);
            Dismiss();
        }

        public void OnSkipAutoDaub()
        {
            // Skipping sets a count of zero without any cost check or purchase tracking.
            _delegate.SetAutoDaubCount(0);
            Dismiss();
        }
        public void OnBackButtonSelected()
        {
            // The delegate is told first, then the dialog is dismissed.
            _delegate.GoBack();
            Dismiss();
        }

        #endregion
    }
}
