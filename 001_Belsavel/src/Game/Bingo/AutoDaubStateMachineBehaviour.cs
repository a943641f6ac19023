/*
 * Runs the auto-daub choice as an animator state. On entry it reads the CardCount parameter,
 * builds an auto-daub dialog with itself in both the delegate and data-source roles, and presents
 * it. On exit or destruction it dismisses that dialog. The dialog writes the chosen count into the
 * AutoDaubCount parameter and asks for costs from the room behind DataSource, so DataSource must
 * be assigned before any cost is requested. It leaves through GoBack.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game.Bingo;
using Belsavel.Game;
using Belsavel.Currency;
using Belsavel.Game.CurrencyShop;

namespace Belsavel.Game.Bingo
{
    public class AutoDaubStateMachineBehaviour : AppStateMachineBehaviour, IAutoDaubControllerDelegate, IAutoDaubControllerDataSource, IBingoRoomState
    {
        public const string kAutoDaubCardCount = "AutoDaubCount";
        public const string kBackTrigger = "Back";

        private AutoDaubViewController _viewController;

        public IBingoRoomStateDataSource DataSource { get; set; }
        public IBingoRoomStateDelegate Delegate { get; set; }

        #region AppStateMachineBehaviour Overrides

        protected override void HandleStateEntered()
        {
            int cardCount = AnimatorWrapper.GetInteger("CardCount");
            _viewController = new AutoDaubViewController(cardCount, this, this);
            AutoDaubViewController.Present(_viewController);
        }

        protected override void HandleStateExitedOrDestroyed()
        {
            // The null check makes a second exit or destroy call harmless, because the field is
            // cleared after the first dismiss.
            if (_viewController != null)
            {
                _viewController.Dismiss();
                _viewController = null;
            }
        }

        #endregion

        #region IAutoDaubControllerDelegate

        public void SetAutoDaubCount(int count)
        {
            AnimatorWrapper.SetInteger(kAutoDaubCardCount, count);
        }

        public void HandleUserCantAffordAutoDaubCount(int count)
        {
            // Opens the store only for the first currency in the cost, and does nothing when the
            // cost lists no amounts.
            var cost = GetAutoDaubCost(count);
            if (cost.CurrencyAmounts.IsEmpty())
            {
                return;
            }

            var firstAmount = cost.CurrencyAmounts.GetFirst();
            var currencyStoreViewController = CurrencyStoreViewController.ReuseOrMakeViewController(firstAmount.CurrencyId);
            CurrencyStoreViewController.Present(currencyStoreViewController);
        }

        #endregion

        #region IAutoDaubControllerDataSource

        public void GoBack()
        {
            // The card count is cleared first, or CardSelect would go straight back to AutoDaub.
            AnimatorWrapper.SetInteger(BingoRoomController.kCardCountParameter, 0);
            AnimatorWrapper.SetTrigger(kBackTrigger);
        }

        public ICurrencyCost GetAutoDaubCost(int count)
        {
            return DataSource.Room.GetAutoDaubCostForCardCount(count);
        }

        #endregion
    }
}
