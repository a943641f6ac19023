/*
 * Animator-driven view of the post-game collectible dialog that turns animator state entries into
 * calls on its delegate. Awake registers callbacks for named animator states, so the animator's
 * own state flow decides when reward items are presented, when win patterns play, when collectible
 * items fly and when the dialog is dismissed. Configure stores the data source and delegate and
 * writes the daily bonus amount label. When showing ends, collectibles are presented and the two
 * reward counts are pushed into animator integers. The button handlers and
 * HandleViewFinishedShowing advance the animator through triggers.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.UI;

namespace Belsavel.Game
{
    public class PostGameRewardCollectibleView : MonoBehaviour, IConfigurable<PostGameRewardCollectibleViewConfiguration>, IViewEventSubscriber, IViewShowEndSubscriber
    {
        [SerializeField] private GameObject _collectibleItemContainer;
        [SerializeField] private GameObject _collectibleRewardContainer;
        [SerializeField] private AnimatorStateMachineAdapter _adapter;
        [SerializeField] private FontController _dailyBonusAmountLabel;
        [SerializeField] ViewShowHideHelper _showHideHelper;

        private IPostGameRewardCollectibleViewDataSource _dataSource;
        private IPostGameRewardCollectibleViewDelegate _viewDelegate;

        private void Awake()
        {
            // Each callback fires on entering its state, matched by short name; ShowContinueButton
            // and BingoButtonIntro both map to AnimateCollectibleItems.
            _adapter.AddAnimatorStateCallback("BingoRewardIdle", AnimatorStateEventBitmask.StateEnter, this.AnimateRewardItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("BingoButtonIdle", AnimatorStateEventBitmask.StateEnter, this.PlayWinPattern, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("ShowContinueButton", AnimatorStateEventBitmask.StateEnter, this.AnimateCollectibleItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("BingoButtonIntro", AnimatorStateEventBitmask.StateEnter, this.AnimateCollectibleItems, HashType.ShortName);
            _adapter.AddAnimatorStateCallback("Done", AnimatorStateEventBitmask.StateEnter, this.DismissView, HashType.ShortName);

            _showHideHelper.Subscribe(this);
        }

        private void OnDestroy()
        {
            // The adapter may already be destroyed during teardown, so its callbacks are removed
            // only while it still exists.
            if (_adapter != null)
            {
                _adapter.RemoveAllAnimatorStateEventCallbacks();
            }
            _showHideHelper.Unsubscribe(this);
        }

        // IViewConfigurable Begin
        public void Configure(PostGameRewardCollectibleViewConfiguration config)
        {
            _dataSource = config.dataSource;
            _viewDelegate = config.viewDelegate;

            // Configure must run before the show ends, since OnViewShowEnd reads the data source
            // and delegate stored here.
            _dailyBonusAmountLabel.text = _dataSource.DailyBonusAmount.ToString();
        }
        // IViewConfigurable End

        // IViewShowEndSubscriber Begin
        public void OnViewShowEnd(GameObject view)
        {
            _viewDelegate.PresentCollectibles(_collectibleItemContainer);
            // Collectible icons are requested first, then the regular and daily bonus reward
            // counts are written to the animator under these parameter names.
            _adapter.SetInteger("NumberOfCollectibleBingoRewards", _dataSource.NumberOfCollectibleBingoRewards);
            _adapter.SetInteger("NumberOfBonusTicketRewards", _dataSource.NumberOfCollectibleDailyBonusRewards);
        }
        // IViewShowEndSubscriber End

        public void HandleContinueButtonPressed()
        {
            _adapter.SetTrigger("ContinueButtonPressed");
        }

        public void HandleBingoButtonPressed()
        {
            // The delegate updates the collectible board before the trigger moves the animator on.
            _viewDelegate.CollectibleBingoButtonPressed();
            _adapter.SetTrigger("BingoButtonPressed");
        }

        public void HandleViewFinishedShowing()
        {
            // The controller calls this only once both this dialog and the collectible board have
            // finished showing.
            _adapter.SetTrigger("ShowEnded");
        }

        // Animator state transition methods, do not use unless on callback
        private void AnimateCollectibleItems()
        {
            _viewDelegate.AnimateCollectibleItems();
        }

        // Animator state transition methods, do not use unless on callback
        private void AnimateRewardItems()
        {           
            _viewDelegate.PresentCollectibleBingoRewards(_collectibleRewardContainer);
        }

        // Animator state transition methods, do not use unless on callback
        private void PlayWinPattern()
        {
            _viewDelegate.PlayCollectibleBingoedWinPatterns();
        }

        // Animator state transition methods, do not use unless on callback
        private void DismissView()
        {
            _viewDelegate.DimissView();
        }
    }
}
