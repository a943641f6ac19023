/*
 * Runs the slot machine dialog. Configure stores the data source and delegate, sets button
 * visibility and payout labels, and has the delegate set up the reels. A spin starts only when one
 * is not already running and the delegate's ConfigureSpin returns true; it clears the reward
 * markers and pay lines, sets the spinning flag, blocks input and the Android back button, and
 * plays a one-shot tween. The tween's completion chooses the win, big-win or lose animation, marks
 * the payouts for the winning symbols, updates the labels, plays sparkles and pay lines, and hands
 * the winning payouts to the delegate. Input returns only when neither a spin nor sparkles are
 * active.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Game.Slots;
using UnityEngine.UI;

namespace Belsavel.Game
{
    /// <summary>
    /// Slot payout settings.
    /// </summary>
    [Serializable]
    public struct SlotPayoutSettings
    {
        /// <summary>
        /// Name of the animator bool that switches a payout's reward marker on or off.
        /// </summary>
        private const string kAnimatorRewardAnimate = "rewardOn";
        /// <summary>
        /// Animator for reward.
        /// </summary>
        public Animator animator;
        /// <summary>
        /// Label for reward.
        /// </summary>
        public FontController payoutLabel;
        /// <summary>
        /// Amount to increment per play.
        /// </summary>
        public int dooberAmount;

        /// <summary>
        /// Plaies the reward.
        /// </summary>
        /// <param name="shouldPlay">If set to <c>true</c> should play.</param>
        public void PlayReward (bool shouldPlay)
        {
            // Passing false clears the marker; OnSpinTapped does this for every payout before a
            // spin.
            animator.SetBool (kAnimatorRewardAnimate, shouldPlay);
        }
    }
    public class SlotsView : MonoBehaviour, IConfigurable<SlotsViewConfig>
    {
        private const string kAnimationStateWin = "standardWin";
        private const string kAnimationStateBigWin = "bigWin";
        private const string kAnimationStateLose = "lose";
        private const string kAnimationStateSpinning = "spinWheels";
        private const string kAnimationStatePayLine = "payLineOn";

        [SerializeField]
        private SlotPayoutSettings [] _payoutData;

        [SerializeField]
        private CanvasGroup _viewCanvasGroup;

        /// <summary>
        /// Slot reels.
        /// </summary>
        [SerializeField]
        SlotsReelScroll[] _reels;
        /// <summary>
        /// Not read by this class itself; only passed to the delegate's ConfigureSlotReel.
        /// </summary>
        [SerializeField]
        int [] _stubAmount;
        /// <summary>
        /// Not read by this class itself; only passed to the delegate's ConfigureSpin.
        /// </summary>
        [SerializeField]
        float [] _delaySFXPerReelArrival;
        [SerializeField]
        float _sparkleExpireDuration;
        /// <summary>
        /// Sets how many rows are visible per reel; it is used for reel setup, spin setup, the
        /// winning-row list and the sparkle index calculation.
        /// </summary>
        [SerializeField]
        int _maxVisibleSymbolsPerReel;
        [SerializeField]
        TweenControllerBase _tweenController;
        [SerializeField]
        Animator _animator;
        [SerializeField]
        Animator [] _lineAnimator;
        [SerializeField]
        AnimatorStateMachineAdapter _adapter;
        [SerializeField]
        RectTransform _rewardAnimationTarget;

        [SerializeField]
        GameObject _paySpinButton;
        [SerializeField]
        GameObject _freeSpinButton;
        [SerializeField]
        GameObject _collectButton;
        [SerializeField]
        FontController _paySpinCost;
        [SerializeField]
        string _particlePrefabName;

        ISlotsViewDataSource _dataSource;
        ISlotsViewDelegate _delegate;
        /// <summary>
        /// This flag and _isSpinning together gate EnableInteraction.
        /// </summary>
        bool _sparklesStillActive;
        bool _isSpinning;

        void Awake ()
        {
            // Entering the "SlotsDialogueBeforePlay" state tries to re-enable interaction, which
            // still fails while a spin or sparkles are active.
            _adapter.AddAnimatorStateCallback ("SlotsDialogueBeforePlay", AnimatorStateEventBitmask.StateEnter, EnableInteraction, HashType.ShortName);
        }

        void OnDestroy ()
        {
            _adapter.RemoveAllAnimatorStateEventCallbacks ();
            // Removes the no-op back handler in case the view is destroyed while interaction is
            // disabled.
            Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack -= BackButtonNoOp;
        }

        /// <summary>
        /// Configure the view with the specified config.
        /// </summary>
        /// <param name="config">Config.</param>
        public void Configure (SlotsViewConfig config)
        {
            _dataSource = config.dataSource;
            _delegate = config.dataDelegate;
            // RefreshButton reads _dataSource, so it has to come after the assignment above.
            RefreshButton ();
            // Set CredsWonLabel to current won credits
            for(int i = 0; i < _payoutData.Length; i++)
            {
                // Payout entry i is labelled with the data source's currency amount at the same
                // index i.
                _payoutData [i].payoutLabel.text = config.dataSource.GetCurrencyAmount (i);
            }
            _delegate.ConfigureSlotReel (_reels, _maxVisibleSymbolsPerReel, _stubAmount);
        }

        #region Rewards
        /// <summary>
        /// Reset the current board
        /// </summary>
        public void OnSpinTapped ()
        {
            //Protection to prevent double taps from firing twice.
            if (_isSpinning || !_delegate.ConfigureSpin (_reels, _maxVisibleSymbolsPerReel, _delaySFXPerReelArrival))
            {
                // The condition short-circuits, so ConfigureSpin is not called at all while a spin
                // is already running.
                return;
            }
            _isSpinning = true;

            // Reset the reward markers
            for(int i = 0; i < _payoutData.Length; i++)
            {
                _payoutData [i].PlayReward (false);
            }

            // Pull credits
            for(int i = 0; i < _payoutData.Length; i++)
            {
                _payoutData [i].payoutLabel.text = _dataSource.GetCurrencyAmount (i);
            }

            // Set buttons to so that we are not duplicating taps
            PlayWinRowAnimation (new List<bool>());
            _animator.SetBool (kAnimationStateSpinning, true);

            // The tween's completion callback is the only caller of HandleSpinComplete.
            _tweenController.PlayOneShot(delegate{
                HandleSpinComplete ();
            }, null);
            DisableInteraction ();
        }

        public void OnCloseTapped ()
        {
            _delegate.HandleCloseTapped ();
        }

        void RefreshButton ()
        {
            _paySpinButton.SetActive (_dataSource.ShowPaySpinButton);
            _freeSpinButton.SetActive (_dataSource.ShowFreeSpinButton);
            _collectButton.SetActive (_dataSource.ShowCollectButton);
            _paySpinCost.text = _dataSource.PaySpinCostLabel;
        }

        void HandleSpinComplete ()
        {
            // The flag is cleared first so that a later EnableInteraction, from the animator state
            // or the sparkle timer, can succeed.
            _isSpinning = false;
            string animatorString;
            // The big win is checked first, so if the data source reports both, only the big-win
            // trigger fires.
            if (_dataSource.IsBigWin)
            {
                animatorString = kAnimationStateBigWin;
            }
            else if (_dataSource.IsNormalWin)
            {
                animatorString = kAnimationStateWin;
            }
            else
            {
                animatorString = kAnimationStateLose;
            }
            _animator.SetTrigger (animatorString);
            _animator.SetBool (kAnimationStateSpinning, false);

            RefreshButton ();
            List<SlotPayoutSettings> winningSettings = new List<SlotPayoutSettings> ();

            // Pull out the payout settings and mark them
            // -1 because gameId is +1
            IWinningSymbol[] payoutSymbols = _dataSource.PayoutSymbols;
            for(int i = 0; i < payoutSymbols.Length; i++)
            {
                // For example, SymbolId 3 picks _payoutData[2]. The struct is copied, but its
                // animator field still refers to the same Animator, so PlayReward affects the
                // marker on screen.
                SlotPayoutSettings setting =  _payoutData [payoutSymbols [i].SymbolId - 1];
                setting.PlayReward (true);
                winningSettings.Add (setting);
            }

            // Set UI label information
            for(int i = 0; i < _payoutData.Length; i++)
            {
                _payoutData [i].payoutLabel.text = _dataSource.GetPayoutCurrencyAmount (i);
            }

            // Play visual!
            List<bool> winningRowList = _dataSource.WinningRowList (_reels.Length, _maxVisibleSymbolsPerReel);
            // Holds one flag per visible row; the sparkles and the pay-line animators both read
            // it.
            PlayBloodySparkle (winningRowList);
            PlayWinRowAnimation (winningRowList);

            // How much doobers to distribute?
            _delegate.PresentRewardPayoutDoobers (winningSettings, _rewardAnimationTarget);
        }
        #endregion

        #region UI Animation Control
        /// <summary>
        /// While disabled, a back press reaches only the no-op handler added here;
        /// EnableInteraction removes it again.
        /// </summary>
        void DisableInteraction ()
        {
            _viewCanvasGroup.interactable = false;
            Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack += BackButtonNoOp;
        }

        void EnableInteraction ()
        {
            // No disabling while doing the SPIN
            if (!_sparklesStillActive && !_isSpinning)
            {
                _viewCanvasGroup.interactable = true;
                Singleton<AndroidBackButtonManager>.Instance.AndroidBackButtonPressedStack -= BackButtonNoOp;
            }
        }

        void BackButtonNoOp ()
        {
            // NOTE: No op
        }
        #endregion

        #region Sparkles
        void PlayWinRowAnimation (List<bool> winningRowList)
        {
            // Pay line i turns on only if the list has an index i and its value is true; lines
            // beyond the end of the list are switched off.
            for (int i = 0; i < _lineAnimator.Length; i++)
            {
                if (winningRowList.ContainsIndex (i))
                {
                    _lineAnimator [i].SetBool (kAnimationStatePayLine, winningRowList [i]);
                }
                else
                {
                    //Defensive. Make sure all the other animation states is off.
                    _lineAnimator [i].SetBool (kAnimationStatePayLine, false);
                }
            }
        }
        private void PlayBloodySparkle (List<bool> winningRowList)
        {
            for (int i = 0; i < winningRowList.Count; i++)
            {
                if (winningRowList [i])
                {
                    for (int j = 0; j < _reels.Length; j++)
                    {
                        // Visible row i is counted back from the end of the reel's symbols. For
                        // example, with 30 symbols and 3 visible rows, row 0 is element 27 and row
                        // 2 is element 29.
                        int elementIndex = _reels [j].SymbolCount - (_maxVisibleSymbolsPerReel - i);
                        GameObject slotIndex = _reels [j].GetElement (elementIndex);

                        // A null result means that element is not shown right now, so no sparkle
                        // is placed on it.
                        if (slotIndex != null)
                        {
                            _sparklesStillActive = true;
                          PrefabLoader.InstantiateOnObject (slotIndex, _particlePrefabName);
                        }
                    }
                }
            }

            // While the flag is set, a timer of _sparkleExpireDuration clears it and retries
            // EnableInteraction; without this, interaction could stay off after a winning spin.
            if (_sparklesStillActive)
            {
                CoroutineHelper.DoAfterDelay (_sparkleExpireDuration, delegate
                {
                    _sparklesStillActive = false;
                    EnableInteraction ();
                });
            }
        }
        #endregion
    }
}
