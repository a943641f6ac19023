/*
 * Runs the tournament name-entry dialog, which can finish in two ways. The user can type a name,
 * sent with SetTournamentUserNameApiRequestHandler under a processing overlay, or log in with
 * Facebook. Either success hides this dialog, presents a TournamentNameConfirmViewController and
 * calls the success action. A failed name request instead passes the server message back to the
 * view's error callback and leaves the dialog open. The Facebook login subscription lasts from
 * dialog creation to dialog dismiss.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;
using Belsavel.Rewards;
using Belsavel.Social;
using Belsavel.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Belsavel.Game.Tournament
{
  public class TournamentEnterNameViewController : ITournamentEnterNameViewDelegate, IAPIRequestObserver,
      IViewEventSubscriber, IViewDismissSubscriber
  {
    private Dialog _view;

    private Action _nameSuccessAction;
    private Action <String> _nameFailedAction;
    private Action _visitLeaderboardAction;

    public TournamentEnterNameViewController(Action nameSuccessAction, Action visitLeaderboardAction)
    {
      _nameSuccessAction = nameSuccessAction;
      _visitLeaderboardAction = visitLeaderboardAction;
    }

    public static void Present(TournamentEnterNameViewController controller, ViewPresentation type)
    {
      // Pushed with PushUnique over the controller type; OnViewDismiss removes the same ShowView
      // delegate.
      ViewPresentationManager.Instance.PushUnique<TournamentEnterNameViewController>(controller.ShowView, type);
    }

    private void ShowView()
    {
      ViewManagerRegistry.MainViewManager.Create<Dialog>("TournamentEnterNameView", dialog =>
      {
        _view = dialog;
        var nameView = dialog.GetComponent<TournamentEnterNameView>();
        nameView.Configure(this);

        // Subscribed only after the dialog exists, so a login finishing before then does not reach
        // FBLoggedIn.
        FacebookManager.OnLoginSuccess += FBLoggedIn;

        _view.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        _view.SubscribeToViewEvents(this);
        _view.Show();
      });
    }

    private void Dismiss()
    {
      if (_view != null)
      {
        _view.Hide();
      }
    }

    public void OnViewDismiss(GameObject view)
    {
      ViewPresentationManager.Instance.Remove(ShowView);

      // even if the view isn't dismissed, the controller may still be on the stack. in that case, we don't want to get more FB login success notifications meant for another controller.
      _view.UnsubscribeToViewEvents(this);
      FacebookManager.OnLoginSuccess -= FBLoggedIn;
    }

    #region ITournamentEnterNameViewDelegate Interface

    public void HandleFacebookTapped()
    {
      // No result comes back here; a successful login arrives through the OnLoginSuccess
      // subscription made in ShowView.
      FacebookManager.Instance.Login();
    }

    public void HandleSubmitName(string nameEntered, Action<String> failCallback)
    {
      // The fail callback is kept so that an error response arriving later can report to the view
      // that submitted.
      _nameFailedAction = failCallback;
      // If throttled, no request goes out, and no processing dialog is shown that no callback
      // would dismiss.
      if (SetTournamentUserNameApiRequestHandler.MakeRequest(new SetTournamentUserNameMessage(nameEntered), this))
        ProcessingViewController.Present(new ProcessingViewController("ProcessingViewDialog", null), ViewPresentation.Immediate);
    }

    #endregion

    #region IAPIRequestObserver

    public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
    {
      HandleNameSetSuccess();
    }

    public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
    {
      HandleNameSetFail(response.ErrorMessage.message);
    }

    #endregion

    private void HandleNameSetSuccess()
    {
      ProcessingViewController.Dismiss();
      this.Dismiss();

      var customName = TournamentManagerFactory.GetManager().CustomUserName;
      // A typed name has no Facebook id; FBLoggedIn passes the real one.
      var fbuid = (string) null;
      var confirmController = new TournamentNameConfirmViewController(customName, fbuid, this.HandleVisitLeaderboard);

      TournamentNameConfirmViewController.Present(confirmController, ViewPresentation.Immediate);
      // The success action runs after the confirm dialog has been queued.
      _nameSuccessAction();
    }

    private void HandleNameSetFail(string errorMessage)
    {
      ProcessingViewController.Dismiss();
      // The name dialog stays open here so the user can correct the name.
      _nameFailedAction(errorMessage);
    }

    private void FBLoggedIn()
    {
      this.Dismiss();

      string fbName = FacebookManager.Instance.GetMyProfile().Fullname;
      string fbuid = FacebookHelper.Instance.MyUserId;
      var confirmController = new TournamentNameConfirmViewController(fbName, fbuid, this.HandleVisitLeaderboard);

      TournamentNameConfirmViewController.Present(confirmController, ViewPresentation.Immediate);
      _nameSuccessAction();
    }

    private void HandleVisitLeaderboard()
    {
      _visitLeaderboardAction();
    }
  }
}
