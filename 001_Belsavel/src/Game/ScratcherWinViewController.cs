using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
  /// <summary>
  /// View controller that controls the winning dialog behavior for winning the scratcher mystery box.
  /// </summary>
  public class ScratcherWinViewController : IScratcherItemViewControllerDataSource, IScratcherWinViewDataSource, IScratcherWinViewDelegate, IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
  {
    private ScratcherWinView _view;
    private PresentViewRequest _presentViewRequest;

    private ScratcherItemViewController _itemViewController;

    // DataSource
    private string _rewardImageName;
    private int _rewardQuantity;
    private string _headerText;

    private Action _onDismissCallback;

    public event Action OnScratcherReset = delegate {};
    public event Action<int> OnScratcherComplete = delegate {};

    #region IScratcherWinViewDataSource

    public string HeaderText
    {
      get { return _headerText; }
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ScratcherWinViewController"/> class.
    /// </summary>
    /// <param name="rewardImage">The image name of the reward to be displayed.</param>
    /// <param name="rewardQuantity">Quantity of reward to be displayed.</param>
    /// <param name="headerText">Header text displayed above the reward icon.</param>
    /// <param name="onDismissCallback">Action to execute upon dismissal of the win dialog.</param>
    public ScratcherWinViewController(string rewardImage, int rewardQuantity, string headerText, Action onDismissCallback = null)
    {
      _rewardImageName = rewardImage;
      _rewardQuantity = rewardQuantity;
      _headerText = headerText;

      // Guard against a missing callback
      _onDismissCallback = onDismissCallback ?? (() => {});
    }

    #endregion

    #region Static Methods

    /// <summary>
    /// Presents the scratcher win dialog in the specified mode.
    /// </summary>
    /// <param name="controller">The Scratcher Win view controller to reference.</param>
    /// <param name="mode">Immediate or enqueued.</param>
    public static void Present(ScratcherWinViewController controller, ViewPresentation mode)
    {
      controller._presentViewRequest = new PresentViewRequest(controller.ShowView, mode);
      controller._presentViewRequest.Push();
    }

    #endregion

    #region View Management Methods

    /// <summary>
    /// Shows the view.
    /// </summary>
    private void ShowView()
    {
      ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>("ScratcherWinDialog", (reusableDialog) =>
      {
        _view = reusableDialog.GetComponent<ScratcherWinView>();
        _view.Configure(new ScratcherWinViewConfig() { Delegate = this, DataSource = this });

        reusableDialog.gameObject.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        reusableDialog.SubscribeToViewEvents(this);
        reusableDialog.Show();
      });
    }

    /// <summary>
    /// Logic for closing the dialog.
    /// </summary>
    private void Dismiss()
    {
      if (_presentViewRequest != null)
      {
        _presentViewRequest.Cancel();
      }

      if (_view != null)
      {
        _view.GetComponent<ReusableDialog>().Hide();
        // Cleared so a second collect press does not hide the dialog again.
        _view = null;
      }
    }

    /// <summary>
    /// Called when the view is dismissed.
    /// </summary>
    public void OnViewDismiss(UnityEngine.GameObject view)
    {
      _presentViewRequest.Remove();
      view.GetComponent<ReusableDialog>().UnsubscribeToViewEvents(this);
      _itemViewController.Dismiss();
      // Runs last, after unsubscribing and dismissing the tile, so the scratcher resets only once
      // the win dialog has been torn down.
      _onDismissCallback();
    }

    public void OnViewShowBegin(GameObject view)
    {
      // Built at show begin because _view is set in ShowView, just before Show is called.
      _itemViewController = new ScratcherItemViewController(_view.RewardContainer, this);
      _itemViewController.Present();
    }

    #endregion

    #region IScratcherWinViewDelegate Methods

    /// <summary>
    /// Called when collect pressed.
    /// </summary>
    public void OnCollectPressed()
    {
      Dismiss();
    }

    #endregion

    #region IScratcherItemViewControllerDataSource Methods

    /// <summary>
    /// Gets the reward display image.
    /// </summary>
    /// <returns>The reward display image.</returns>
    /// <param name="index">Index.</param>
    public string GetRewardDisplayImage(int index)
    {
      // Every index returns the same reward because this dialog shows one tile.
      return _rewardImageName;
    }

    /// <summary>
    /// Gets the reward display amount.
    /// </summary>
    /// <returns>The reward display amount.</returns>
    /// <param name="index">Index.</param>
    public string GetRewardDisplayAmount(int index)
    {
      return _rewardQuantity.ToString("n0");
    }

    public int GetPayoutId(int index) 
    { 
      return -1; 
    }

    public int GetObjectPoolCount() 
    { 
      // Zero pool count; this dialog uses one directly presented tile instead of a pooled grid.
      return 0; 
    }

    #endregion
  }
}
