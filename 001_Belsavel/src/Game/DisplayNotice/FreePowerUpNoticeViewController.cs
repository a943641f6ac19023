/*
 * Shows the free power-up notice as a dialog through the view presentation queue, serving as its
 * data source and its delegate. SetNoticeMessage must come before Present, because the header and
 * background read the stored notice. When the dialog is dismissed, the controller leaves the queue
 * and clears the notice and dialog.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.DisplayNotice;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;

namespace Belsavel.Game.DisplayNotice
{
  public class FreePowerUpNoticeViewController : IFreePowerUpNoticeViewDataSource, IFreePowerUpNoticeViewDelegate, INoticeViewController, IViewEventSubscriber, IViewDismissSubscriber
  {        
    /// The NoticeMessage is only guaranteed to be present while the dialog is active otherwise it may go away
    private FreePowerUpNoticeMessage _notice;
    private Dialog _dialog;

    #region FreePowerUpNoticeViewController overrides
    public string HeaderLabel
    {
      get { return _notice.header; }
    }

    public string BackgroundURL
    {
      get { return _notice.background; }
    }

    public long TimeLeft
    {
      // Remaining time is the configured end time minus now; for example, an end of 1000 and a now
      // of 400 give 600, and the result goes negative once the end has passed.
      get { return GameContextModel<AppConstantsMessage, AppConstants>.Instance.FreePowerUpEndTime - TimeUtils.Now; }
    }

    #endregion

    #region INoticeViewController implementation
    public void SetNoticeMessage( INoticeMessage inputMessage )
    {
      // A message of any other type leaves _notice null.
      _notice = inputMessage as FreePowerUpNoticeMessage;
    }
    
    public void Present( ViewPresentation type )
    {
      // Presentation is queued rather than immediate; ShowView runs when the manager reaches it.
      ViewPresentationManager.Instance.Push( ShowView, type );
    }

    private void ShowView()
    {        
      MainCanvasSnapshotter.PauseAndDisplay();
      // The dialog is created asynchronously, so _dialog is set only inside this callback.
      ViewManagerExtensions.Create<Dialog>(Belsavel.UI.ViewManagerRegistry.MainViewManager, "InfinitePowerUpIntroDialog", (dialog) =>
      {
        _dialog = dialog;
        FreePowerUpNoticeView view = _dialog.gameObject.GetComponent<FreePowerUpNoticeView>();
        // This controller supplies both the data and the button handling for the view.
        view.Configure(new FreePowerUpNoticeViewConfig{ viewDataSource = this, viewDelegate = this});
        _dialog.SubscribeToViewEvents(this);
        _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
        _dialog.Show();
      });
    }

    public void OnViewDismiss(GameObject view)
    {
      // Skips the queue removal when no manager instance exists.
      if( ViewPresentationManager.Instance != null )
      {
        // Passing the same method group finds the entry that Present pushed.
        ViewPresentationManager.Instance.Remove(ShowView);
      }
      _notice = null;
      _dialog.UnsubscribeToViewEvents(this);
      _dialog = null;
    }

    public void OnPlayTapped()
    {
      // Sends the user to the highest unlocked room's lobby only when they are not already in a
      // room; either way the dialog closes.
      if (!ApplicationController.Instance.IsInRoom)
      {
        GameActionGoToHighestRoomLobbyInWorld goRoomsAction = new GameActionGoToHighestRoomLobbyInWorld();
        goRoomsAction.Execute();
      }

      _dialog.Hide();
    } 
    #endregion
  }
}
