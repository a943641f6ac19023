/*
 * Runs the slots dialog. It presents the dialog through the view presentation manager, serves view
 * state and reel data, and performs spins through the slots mystery box manager. A spin checks
 * that the play cost is affordable, plays the spin and reel-stop sounds, plays the mystery box,
 * and feeds the chosen payout's symbols into the SlotsReelViewModel. That model must first be
 * created by ConfigureSlotReel. The stored mystery box result then backs IsNormalWin,
 * PayoutSymbols and the payout amounts until the next spin.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Items;
using Belsavel.Audio;
using Belsavel.Currency;
using Belsavel.Game.MysteryBox;
using Belsavel.Game.Slots;
using Belsavel.Rewards;
using Belsavel.UI.Snapshotter;
using Belsavel.Game.CurrencyShop;

namespace Belsavel.Game
{
    public class SlotsViewController : ISlotsReelDataSource,
    ISlotsViewDataSource,
    ISlotsViewDelegate,
    IViewEventSubscriber,
    IViewDismissSubscriber
    {
        private const string kSpinSoundName = "slots_spin";

        /// <summary>
        /// Null until ConfigureSlotReel runs. Spins and every reel query depend on it.
        /// </summary>
        private SlotsReelViewModel _model;
        /// <summary>
        /// Stays true until the first configured spin. It changes how far the reels scroll on that
        /// first spin.
        /// </summary>
        private bool _firstSpin = true;
        private PlayMysteryBoxResult _mysteryBoxResult;
        private bool _isBigWin;
        private Dialog _dialog;

        /// <summary>
        /// Looked up from the factory on every access rather than cached.
        /// </summary>
        private IMysteryBoxManager MysteryBoxManager
        {
            get
            {
                return MysteryBoxManagerFactory.GetManager(MysteryBoxType.Slots);
            }
        }

        private long PaySpinCostAmount
        {
            get
            {
                // The amount of the single currency in the play cost. Zero means the spin is free,
                // which decides which spin button is shown.
                return MysteryBoxManager.PlayCost.GetSingularCurrencyAmount().Amount;
            }
        }

        // Public API
        //
        public static void Present(SlotsViewController controller, ViewPresentation type)
        {
            // Queues the controller's ShowView. The manager runs it according to the presentation
            // type.
            ViewPresentationManager.Instance.Push(controller.ShowView, type);
        }

        public void OnViewDismiss(GameObject view)
        {
            // Removes the same ShowView delegate that Present pushed.
            ViewPresentationManager.Instance.Remove(ShowView);
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
        }

        // Model
        //
        public bool IsBigWin
        {
            get
            {
                return _isBigWin;
            }
        }

        public bool IsNormalWin
        {
            get
            {
                // Reads the result stored by the last ConfigureSpin, so it is only meaningful
                // after a spin has been configured. A spin that went through wins only with a
                // payout that has a reward, as on the scratcher.
                return _mysteryBoxResult.success && _mysteryBoxResult.selectedPayout.IsValidWinningPayout();
            }
        }

        // ViewModel
        //
        public bool ShowPaySpinButton
        {
            get
            {
                return PaySpinCostAmount > 0;
            }
        }

        public bool ShowFreeSpinButton
        {
            get
            {
                return PaySpinCostAmount == 0;
            }
        }

        public bool ShowCollectButton
        {
            get
            {
                return false;
            }
        }

        public string PaySpinCostLabel
        {
            get
            {
                return MysteryBoxManager.PlayCost.GetSingularFormattedAmountString("n0");
            }
        }

        // ISlotsReelDataSource
        //
        public IWinningSymbol[] PayoutSymbols
        {
            get
            {
                // Reads the last stored mystery box result, so it reflects the payout of the most
                // recent spin.
                return SlotsManager.Instance.GetWinningSymbolsForPayout(_mysteryBoxResult.selectedPayout.PayoutId);
            }
        }

        /// <summary>
        /// For each visible row, takes the symbol at that height from the tail of every reel and
        /// asks SlotsManager whether the row wins. Example: with 3 visible rows and 20 symbols per
        /// reel, row 0 reads index 17, row 1 reads 18 and row 2 reads 19.
        /// </summary>
        public List<bool> WinningRowList(int numReel, int maxColumnSymbolsVisible)
        {
            List<bool> isWin = new List<bool>();

            List<IWinningSymbol> winningRow = new List<IWinningSymbol>();
            for (int curRow = 0; curRow < maxColumnSymbolsVisible; curRow++)
            {
                winningRow.Clear();

                for (int reelId = 0; reelId < numReel; reelId++)
                {
                    int symbolCount = GetSymbolsForReel(reelId).Count;
                    winningRow.Add(GetSymbolsForReel(reelId)[symbolCount - (maxColumnSymbolsVisible - curRow)]);
                }

                isWin.Add(SlotsManager.Instance.IsWinningRow(winningRow));
            }

            return isWin;
        }

        public string UserCurrency(int currencyId)
        {
            return CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(currencyId).Amount.ToString();
        }

        public string GetCurrencyAmount(int symbolIndex)
        {
            IList<IWinningSymbol> symbolList = SlotsManager.Instance.GetSymbolList();
            // symbolIndex is a position in SlotsManager's symbol list, not a symbol id.
            ICurrencyAmount amount = symbolList[symbolIndex].CurrencyReward.GetSingularCurrencyAmount();
            return string.Format("+{0}", amount.Amount);
        }

        public string GetPayoutCurrencyAmount(int symbolIndex)
        {
            IList<IWinningSymbol> symbolList = SlotsManager.Instance.GetSymbolList();
            IWinningSymbol symbol = symbolList[symbolIndex];

            // Adds one base reward for each payout symbol that matches this symbol, with a floor
            // of one base reward. Example: a base of 50 and two matching payout symbols give +100;
            // no match gives +50.
            long amount = 0;
            long baseRewardAmount = symbol.CurrencyReward.GetSingularCurrencyAmount().Amount;

            IWinningSymbol[] payoutSymbols = PayoutSymbols;

            for (int i = 0; i < payoutSymbols.Length; i++)
            {
                if (symbol.SymbolId == payoutSymbols[i].SymbolId)
                {
                    amount += baseRewardAmount;
                }
            }

            // Both values are cast to int, so amounts beyond the int range wrap before the
            // comparison.
            amount = Mathf.Max((int)amount, (int)baseRewardAmount);

            return string.Format("+{0}", amount);
        }

        public void ConfigureSlotReel(SlotsReelScroll[] reels, int maxColumnSymbolsVisible, int[] stubAmountPerReel)
        {
            // Replaces any earlier model, so the reels get fresh stub symbols. Each reel is given
            // its index and pulls its symbols through this controller.
            _model = new SlotsReelViewModel(maxColumnSymbolsVisible, stubAmountPerReel);
            for (int i = 0; i < reels.Length; i++)
            {
                reels[i].Configure(new SlotsReelConfig
                    {
                        reelId = i,
                        dataSource = this,
                    });
            }
        }

        public bool ConfigureSpin(SlotsReelScroll[] reels, int maxColumnSymbolsVisible, float[] delaySFXPerReelArrival)
        {
            // If the spin is unaffordable, opens the currency store for the shared FavorCurrencyId
            // and returns false without playing.
            if (!CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(MysteryBoxManager.PlayCost))
            {
                CurrencyStoreViewController viewController = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<Core.AppConstants.ISharedConstants, Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId);
                CurrencyStoreViewController.Present(viewController, ViewPresentation.Immediate);
                return false;
            }

            AudioController.Instance.PlaySFX(kSpinSoundName, 1.0f);

            // Schedules one delayed reel-stop sound per entry, however many reels there are. The
            // manualStop flag is ignored.
            for (int i = 0; i < delaySFXPerReelArrival.Length; i++)
            {
                CoroutineHelper.DoAfterDelay(delaySFXPerReelArrival[i], delegate(bool manualStop) {
                    AudioController.Instance.PlaySFX("slots_reel_stop", 1.0f);
                });
            }

            _mysteryBoxResult = MysteryBoxManager.PlayMysteryBox();
            _mysteryBoxResult.selectedPayout.RemoveFromDisplayValue();

            // A big win means every visible row is a payout row, for example 3 payout symbols with
            // 3 visible rows.
            _isBigWin = PayoutSymbols.Length == maxColumnSymbolsVisible;

            // Must run after PlayMysteryBox, because PayoutSymbols reads the newly stored result.
            _model.RefreshWinningResult(maxColumnSymbolsVisible, PayoutSymbols);

            for (int i = 0; i < reels.Length; i++)
            {
                int symbolCount = 0;

                // Example: with 20 symbols and 3 visible, the first spin scrolls 17 symbols and
                // every later spin scrolls 20.
                if (_firstSpin)
                {
                    symbolCount = GetSymbolsForReel(i).Count - maxColumnSymbolsVisible;
                }
                else
                {
                    symbolCount = GetSymbolsForReel(i).Count;
                }

                reels[i].TweenReel.NumSymbols = symbolCount;
            }

            _firstSpin = false;

            return true;
        }

        public void PresentRewardPayoutDoobers(List<SlotPayoutSettings> payoutSettings, RectTransform rewardAnimationTarget)
        {
            for (int i = 0; i < payoutSettings.Count; i++)
            {
                FlyingObject.FlyingObjectConfig config = new FlyingObject.FlyingObjectConfig();
                config.startWorldPosition = payoutSettings[i].animator.transform.position;
                config.targetWorldPosition = rewardAnimationTarget.position;
                config.prefabName = "SlotRewardItem";
                config.count = payoutSettings[i].dooberAmount;
                config.delay = 0.2f;
                FlyingObjectViewController.Present(new FlyingObjectViewController(config));
            }

            // Adds the payout back to its display value, mirroring the RemoveFromDisplayValue call
            // in ConfigureSpin.
            _mysteryBoxResult.selectedPayout.AddToDisplayValue();
        }

        public void HandleCloseTapped()
        {
            // _dialog is set only once ShowView's creation callback has run; before that it is
            // null.
            _dialog.Hide();
        }

        // Private API
        //
        private void ShowView()
        {
            MainCanvasSnapshotter.PauseAndDisplay();

            ViewManagerRegistry.MainViewManager.Create<Dialog>("SlotsDialog", (dialog) => {
                _dialog = dialog;
                SlotsView view = dialog.GetComponent<SlotsView>();
                view.Configure(new SlotsViewConfig {
                    dataSource = this,
                    dataDelegate = this,
                });

                dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();

                // Subscribing is what lets OnViewDismiss later remove ShowView from the
                // presentation manager and unsubscribe again.
                dialog.SubscribeToViewEvents(this);

                dialog.Show();
            });
        }

        // Testing methods (Not public API)
        //
        public List<IWinningSymbol> GetSymbolsForReel(int reelIndex)
        {
            // Throws a NullReferenceException if ConfigureSlotReel has not run yet, because the
            // model is still null.
            return _model.GetSymbolsForReel(reelIndex);
        }

    }
}
