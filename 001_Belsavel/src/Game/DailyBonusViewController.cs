/*
 * Drives the daily bonus dialog. ShowView picks the watch-to-earn variant when such rewards exist,
 * and configures DailyBonusView with this controller as delegate and data source. A successful
 * claim stores the container, target and count, then refreshes the item collection, which builds
 * PoolCount item controllers. Only the last item's completion runs HandleLastItemAnimateComplete,
 * which may open the rewarded video dialog and then hides this dialog. OnViewDismiss clears the
 * items, removes ShowView from the queue and unsubscribes.
 */
namespace Belsavel.Game
{
using System;
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.RewardedVideoAds;
using Belsavel.Game.RewardedVideoAds;

public class DailyBonusViewController : IDailyBonusViewDelegate, IDailyBonusViewDataSource, IViewControllerCollectionDelegate<DailyBonusItemViewController>, IViewEventSubscriber, IViewDismissSubscriber
{
    private ReusableDialog _view;

    private IDailyBonusModel _dailyBonusModel;
    private ViewControllerCollection<DailyBonusItemViewController> _itemViewControllerCollection;
    private GameObject _collectionContainer;
    private RectTransform _rewardAnimationTarget;
    private int _rewardAnimationCount;

    private bool _openWatchToEarnDialogAfterAnimation;

    public DailyBonusViewController(IDailyBonusModel model)
    {
        _dailyBonusModel = model;
        _itemViewControllerCollection = new ViewControllerCollection<DailyBonusItemViewController>(this);
    }

    private bool ShouldShowWatchToEarn
    {
        get { return AppRewardedVideoAdsHelper.HasWatchToEarnRewards(RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus); }
    }

    static public void Present(DailyBonusViewController controller, ViewPresentation type)
    {
        ViewPresentationManager.Instance.PushUnique<DailyBonusViewController>(controller.ShowView, type);
    }

    private void ShowView()
    {
        // Checked each time ShowView runs, so the variant follows whether watch-to-earn rewards
        // exist at that moment.
        var dialogName = !ShouldShowWatchToEarn ? "DailyBonusDialog" : "DailyBonusWatchtoEarnDialog";
        ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(dialogName, view => {
            _view = view;
            view.GetComponent<DailyBonusView>().Configure(new DailyBonusViewConfig() { dailyBonusDelegate = this, dailyBonusDatasource = this });
            // The bonus is claimed by its own button, not closed by the Android back button.
            view.GetOrAddComponent<AndroidBackNoOpBehavior>();
            view.SubscribeToViewEvents(this);
            view.Show();
        });
        // Cleared on every showing, so a flag left from an earlier showing cannot trigger the
        // video dialog.
        _openWatchToEarnDialogAfterAnimation = false;
    }

    public void Dismiss()
    {
        if (_view != null)
        {
        	_view.Hide();
        }
    }

    public void OnViewDismiss(UnityEngine.GameObject view) 
    {
        _itemViewControllerCollection.Clear();
        ViewPresentationManager.Instance.Remove(ShowView);
        _view.UnsubscribeToViewEvents(this);	
        _view = null;
    }

    #region implements IDailyBonusViewDataSource    

    public string LevelBonusAmount
    {
        get
        {
            return _dailyBonusModel.LevelBonusAmount.ToString();
        }
    }

    public string CollectionBonusAmount
    {
        get
        {
            return _dailyBonusModel.CollectionBonusAmount.ToString();
        }
    }

    public string RewardAmount
    {
        get
        {
            return _dailyBonusModel.RewardAmount.ToString();
        }
    }
    #endregion

    #region implements IViewControllerCollectionDelegate<DailyBonusItemViewController>

    /// <summary>
    /// Only the highest index gets the real handler: with a count of 5, index 4 runs
    /// HandleLastItemAnimateComplete and indexes 0 to 3 get no-ops.
    /// </summary>
    public DailyBonusItemViewController MakeViewController(int index)
    {
        Action action;
        if (index == PoolCount - 1)
        {
            action = HandleLastItemAnimateComplete;
        }
        else
        {
            action = () => {};
        }
        
        // Reads the container and target that PresentRewardItems stored, so those must be set
        // before the collection refreshes.
        var controller = new DailyBonusItemViewController(_collectionContainer, _rewardAnimationTarget, action);
        ConfigureViewController(controller, index);
        return controller;
    }

    public void ConfigureViewController(DailyBonusItemViewController viewController, int index)
    {
    }

    /// <summary>
    /// Stays 0 until a claim sets the count, so no items are built before then.
    /// </summary>
    public int PoolCount
    {
        get
        {
            return _rewardAnimationCount;
        }
    }

    #endregion

    #region implements IDailyBonusViewDelegate

    public void ClaimBonus(GameObject collectionContainer, RectTransform rewardAnimationTarget, int rewardAnimationCount)
    {
        // A refused claim, such as one made before the interval has elapsed, shows no animation.
        if (!_dailyBonusModel.ClaimBonus())
        {
            return;
        }
        PresentRewardItems(collectionContainer, rewardAnimationTarget, rewardAnimationCount);
    }

    public void ClaimBonusWatchToEarn(GameObject collectionContainer, RectTransform rewardAnimationTarget, int rewardAnimationCount)
    {
        if (!_dailyBonusModel.ClaimBonus())
        {
            return;
        }

        // wait until rewards animation complete then open watch to earn
        _openWatchToEarnDialogAfterAnimation = true;
        
        PresentRewardItems(collectionContainer, rewardAnimationTarget, rewardAnimationCount);
    }


    #endregion

    private void PresentRewardItems(GameObject collectionContainer, RectTransform rewardAnimationTarget, int rewardAnimationCount)
    {
        // These fields are assigned before Refresh because MakeViewController and PoolCount read
        // them.
        _collectionContainer = collectionContainer;
        _rewardAnimationTarget = rewardAnimationTarget;
        _rewardAnimationCount = rewardAnimationCount;

        _itemViewControllerCollection.Refresh();
    }

    private void HandleLastItemAnimateComplete()
    {
        if (_openWatchToEarnDialogAfterAnimation)
        {
            RewardedVideoAdsViewController.Present(new RewardedVideoAdsViewController(new RewardedVideoAdsModelConfig() {
                viewName = "DailyBonusWatchToEarn", 
                channelName = "DailyBonusWatchToEarnDialogWatchButton",
                placement = RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus 
            }));
        }

        // Reset here so a later completion does not reopen the video dialog.
        _openWatchToEarnDialogAfterAnimation = false;

        // Hiding the dialog leads to OnViewDismiss, which clears the item controllers.
        Dismiss();
    }
}
}
