/*
 * Runs the scratcher mystery box dialog. It opens and closes the reusable ScratcherDialog, answers
 * the view's questions about play cost and the preview grid, and reacts to the view's play, close,
 * progress and completion callbacks. A play checks affordability, runs the mystery box, fills the
 * eight-cell preview grid and starts the view. Completion decides win or loss from the chosen
 * payout and raises OnScratcherComplete. After a delay set by the view, it presents the win or
 * lose dialog. That dialog's dismissal restores the payout's display value and resets the view.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game.Bingo;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.MysteryBox;
using Belsavel.Audio;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belsavel.Game
{
  public class ScratcherViewController : IScratcherItemViewControllerDataSource, IScratcherViewDelegate, IScratcherViewDataSource, IViewControllerCollectionDelegate<ScratcherItemViewController>, IViewEventSubscriber, IViewDismissSubscriber
  {
    /// <summary>
    /// Number of preview cells; it serves both as PoolCount and as the count passed to
    /// SelectScratcherPayouts, which keeps the two equal.
    /// </summary>
    private const int kScratcherItemCount = 8;

    private ScratcherView _view;

    private ReusableDialog _reusableDialog;

    private PresentViewRequest _presentViewRequest;

    private ViewControllerCollection<ScratcherItemViewController> _viewControllerCollection;

    /// <summary>
    /// _selectedPayout is the payout actually drawn by the current play, while _selectedPayouts is
    /// the preview list shown in the grid, empty until the first play.
    /// </summary>
    private IMysteryBoxPayout _selectedPayout;
    private List<IMysteryBoxPayout> _selectedPayouts = new List<IMysteryBoxPayout>();

    /// <summary>
    /// Holds the pending delayed win or lose dialog, so Dismiss can stop it if the scratcher closes
    /// first.
    /// </summary>
    private CoroutineHelper _presentDialogCoroutineHelper;

    /// <summary>
    /// Both events start with empty delegates, so raising them needs no null check.
    /// </summary>
    public event Action OnScratcherReset = delegate {};
    public event Action<int> OnScratcherComplete = delegate {};

    #region IScratcherViewDataSource
    public bool IsFree
    {
      get { return MysteryBoxManager.IsFreePlayAvailable; }
    }

    public string PlayCostImageName
    {
      get { return MysteryBoxManager.PlayCost.GetSingularCurrencyThumbnail(); }
    }

    public string PlayCostString
    {
      get { return MysteryBoxManager.PlayCost.GetSingularFormattedAmountString(); }
    }
    #endregion

    #region IScratcherItemViewControllerDataSource
    public int PoolCount
    {
      get { return kScratcherItemCount; }
    }
    #endregion

    private IMysteryBoxManager MysteryBoxManager
    {
      // Fetched from the factory on every access rather than cached.
      get { return MysteryBoxManagerFactory.GetManager(MysteryBoxType.Scratcher); }
    }

    /// <summary>
    /// Presents the scratcher in Mode
    /// </summary>
    /// <param name="controller">the instance of the view controller to reuse</param>
    /// <param name="mode">present mode of immediate or enqueued</param>
    public static void Present(ScratcherViewController controller, ViewPresentation mode)
    {
      // Each Present replaces any earlier request, and ShowView later stores its load request on
      // this one.
      controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
      controller._presentViewRequest.Push();
    }

    public ScratcherViewController()
    {
      _viewControllerCollection = new ViewControllerCollection<ScratcherItemViewController>(this);
    }

    private void ShowView()
    {
      MainCanvasSnapshotter.PauseAndDisplay();

      _presentViewRequest.ViewLoadRequest = ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("ScratcherDialog", (reusableDialog) =>
      {
        _reusableDialog = reusableDialog;
        _view = _reusableDialog.GetComponent<ScratcherView>();
        // Configure reads IsFree and the play cost from this controller right away, so they
        // reflect the moment the dialog opens.
        _view.Configure(new ScratcherViewConfig() { Delegate = this, DataSource = this });

        _reusableDialog.gameObject.GetOrAddComponent<SnapshotRemovalBehavior>();
        // The Android back button goes through HandleClosePressed, so, like the close button, it
        // does nothing while a scratch is playing.
        _reusableDialog.gameObject.GetOrAddComponent<AndroidBackButtonCallbackBehaviour>().Callback = HandleClosePressed;

        _reusableDialog.SubscribeToViewEvents(this);
        _reusableDialog.Show();
        // Out of the queue once shown, so the win and lose dialogs can show over it.
        _presentViewRequest.Remove();
      });
    }

    /// <summary>
    /// Each step is null-guarded: a load still in flight is cancelled, a pending win or lose dialog
    /// is stopped, and only a loaded dialog is hidden.
    /// </summary>
    private void Dismiss()
    {
      if (_presentViewRequest != null)
      {
        _presentViewRequest.Cancel();
      }

      if (_presentDialogCoroutineHelper != null)
      {
        _presentDialogCoroutineHelper.Stop();
      }

      if (_reusableDialog != null)
      {
        _reusableDialog.Hide();
      }
    }

    public void OnViewDismiss(UnityEngine.GameObject view)
    {
      // Clears the grid's item controllers and drops the view references; the next ShowView
      // callback sets them again.
      _viewControllerCollection.Clear();
      _presentViewRequest.Remove();
      _reusableDialog.UnsubscribeToViewEvents(this);

      _reusableDialog = null;
      _view = null;
    }

    #region IScratcherItemViewControllerDataSource
    public int GetObjectPoolCount()
    {
      return PoolCount;
    }

    public string GetRewardDisplayImage(int index)
    {
      // Bounds and validity are checked for each index. With eight cells and five payouts, for
      // example, indices 5 to 7 and any invalid payout give an empty string.
      return _selectedPayouts != null && index < _selectedPayouts.Count && _selectedPayouts[index].IsValid() ? _selectedPayouts[index].RewardDisplayImage : string.Empty;
    }

    public string GetRewardDisplayAmount(int index)
    {
      return _selectedPayouts != null && index < _selectedPayouts.Count && _selectedPayouts[index].IsValid() ? _selectedPayouts[index].RewardDisplayAmount.ToString("n0") : string.Empty;
    }

    public int GetPayoutId(int index)
    {
      // -1 marks a cell with no valid payout, the same value HandleScratcherCompleted reports for
      // a loss.
      return _selectedPayouts != null && index < _selectedPayouts.Count && _selectedPayouts[index].IsValid() ? _selectedPayouts[index].PayoutId : -1;
    }
    #endregion

    #region IScratcherViewDelegate
    public void HandleClosePressed()
    {
      // Close requests made while IsPlaying is true do nothing.
      if (!_view.IsPlaying)
      {
        Dismiss();
      }
    }

    public void HandlePlayScratcherPressed()
    {
      // Affordability is checked against the whole play cost. A play whose result is not a success
      // leaves the view idle.
      if (CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(MysteryBoxManager.PlayCost))
      {
        var result = MysteryBoxManager.PlayMysteryBox();

        if (result.success)
        {
          _selectedPayout = result.selectedPayout;
          // Remove the reward from the display value oninitation of scratch to ensure count is always constant, and not dependent on when dialog is closed
          _selectedPayout.RemoveFromDisplayValue();

          // Setup the grid to preview payouts
          _selectedPayouts = result.SelectScratcherPayouts(kScratcherItemCount);
          // Refresh comes after the new preview list is stored, so any reads through the Get
          // methods during it see this round's payouts.
          _viewControllerCollection.Refresh();

          // Initiate effect
          _view.StartPlaying();
        }
      }
      else
      {
        // When the cost can't be afforded, the currency store opens immediately on the configured
        // favored currency and no play happens.
        CurrencyStoreViewController controller = CurrencyStoreViewController.ReuseOrMakeViewController(GameContextModel<Core.AppConstants.ISharedConstants, Core.AppConstants.SharedConstants>.Instance.FavorCurrencyId);
        CurrencyStoreViewController.Present(controller, ViewPresentation.Immediate);
      }
    }

    public void HandleScratcherCompleted()
    {
      // Any payout that is not a valid winning payout counts as a loss and is reported as -1. A
      // winning payout with id 12, for example, raises OnScratcherComplete(12).
      bool isWinner = _selectedPayout.IsValidWinningPayout();
      int payoutId = isWinner ? _selectedPayout.PayoutId : -1;

      // Raised before any sound plays or any delay starts.
      OnScratcherComplete(payoutId);

      if (isWinner)
      {
        PlayVictorySound();
        string headerText = GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("SCRATCHER_WIN_DIALOG:SCRATCHER_WIN_HEADER_TEXT");

        // The win dialog comes after the view's RewardedDelay; when the callback runs with
        // manualStop set, nothing is presented.
        _presentDialogCoroutineHelper = CoroutineHelper.DoAfterDelay(_view.RewardedDelay, (manualStop) =>
        {
          if (manualStop) return;
          // headerText was looked up before the delay, while the reward image and amount are read
          // from _selectedPayout when the delay ends.
          var viewController = new ScratcherWinViewController(_selectedPayout.RewardDisplayImage, _selectedPayout.RewardDisplayAmount, headerText, ScratcherCompleteDialogDismissed);
          ScratcherWinViewController.Present(viewController, ViewPresentation.Immediate);
        });
      }
      else
      {
        // The loss path mirrors the win path, using LoserDelay and playing no victory sound.
        _presentDialogCoroutineHelper = CoroutineHelper.DoAfterDelay(_view.LoserDelay, (manualStop) =>
        {
          if (manualStop) return;
          var viewController = new ScratcherLoseViewController(ScratcherCompleteDialogDismissed);
          ScratcherLoseViewController.Present(viewController, ViewPresentation.Immediate);
        });
      } 
    }

    /// <summary>
    /// Plays a sound when the scratcher value has reached a certain percentage of its completion.
    /// </summary>
    public void HandleScratcherProgressThresholdReached(float progressThresholdReached)
    {
      // The threshold value is not used; every report plays the same sound.
      PlayScratcherSound();
    }
    #endregion

    #region IViewControllerCollectionDelegate<ScratcherItemViewController>
    public ScratcherItemViewController MakeViewController(int index)
    {
      // Item controllers are built on the view's rewards container and later read their reward
      // data back from this controller by Index.
      var controller = new ScratcherItemViewController(_view.RewardsContainer, this);
      ConfigureViewController(controller, index);
      return controller;
    }

    public void ConfigureViewController(ScratcherItemViewController viewController, int index)
    {
      viewController.Index = index;
    }
    #endregion

    /// <summary>
    /// Passed as the dismiss callback to both the win and lose dialogs. It undoes the
    /// RemoveFromDisplayValue done at play time before the view resets.
    /// </summary>
    private void ScratcherCompleteDialogDismissed()
    {
      // Return the reward to the display value once scratcher dialog is closed
      _selectedPayout.AddToDisplayValue();
      // Callback
      ResetScratcher();
    }

    private void PlayVictorySound(float delay = 0.0f)
    {
      // The sound key is mapped to a file through the sound definition list on each call; volume
      // is fixed at 1 and the delay defaults to none.
      var audioFile = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("scratcher_win");
      AudioController.Instance.PlaySFX(audioFile, 1.0f, delay);
    }

    private void PlayScratcherSound(float delay = 0.0f)
    {
      var audioFile = GameContextModel<SoundDefinitionListMessage, SoundDefinitionList>.Instance.MapKeyToFile("scratcher");
      AudioController.Instance.PlaySFX(audioFile, 1.0f, delay);
    }

    private void ResetScratcher()
    {
      // EndPlaying makes the view interactable again and reapplies the free or paid setup, and
      // only then are OnScratcherReset listeners told.
      _view.EndPlaying();
      OnScratcherReset();
    }
  }
}
