/*
 * Supplies the help dialog with its URLs and version text, and manages the dialog's life. Present
 * pushes ShowView to the presentation manager. ShowView loads the "HelpDialog" prefab and
 * configures its HelpView with this controller. OnViewDismiss takes the entry back off and
 * unsubscribes. The properties are read during Configure, so each opening picks up their current
 * values.
 */
using System;
using Belsavel.UI;
using Belsavel.Audio;
using Belsavel.Core;

namespace Belsavel.Game
{
  public class HelpViewController : IHelpViewDataSource, IViewEventSubscriber, IViewDismissSubscriber
  {
    private HelpView _helpView = null;
    
    ViewLoadRequest _viewLoadRequest = new ViewLoadRequest();
    
    public string HelpURL
    {
      get { return GameContextModel<Core.AppConstants.ISharedConstants, Core.AppConstants.SharedConstants>.Instance.HelpUrl; }
    }

    public string PrivacyURL
    {
      get { return AppSharedStrings.HelpPrivacyURL; }
    }

    public string TOSURL
    {
      get { return AppSharedStrings.HelpTOSURL; }
    }

    public string AppVersionLabel
    {
      get { return String.Format(AppSharedStrings.AppVersionFormat, Belsavel.Core.Initialization.AppConfig.Instance.Version); }
    }

    public static void Present(HelpViewController controller, ViewPresentation type)
    {
      ViewPresentationManager.Instance.Push(controller.ShowView, type);
    }

    private void ShowView()
    {
      // The returned request is kept so that CloseDialog can cancel a load that is still in
      // progress.
      _viewLoadRequest = ViewManagerRegistry.MainViewManager.Create<Dialog>("HelpDialog", (dialog) => {
        _helpView = dialog.GetComponent<HelpView>();
        _helpView.Configure(this);

        dialog.gameObject.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
        dialog.SubscribeToViewEvents(this);
        dialog.Show();
      });
    }

    public void OnViewDismiss(UnityEngine.GameObject view)
    {
      // Takes out the ShowView entry that Present pushed for this controller.
      ViewPresentationManager.Instance.Remove(ShowView);

      view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
    }

    public void CloseDialog()
    {
      _viewLoadRequest.Cancel();

      // _helpView is only set once the load callback has run, so before that there is no dialog to
      // hide and only the cancel applies.
      if (_helpView != null)
      {
        _helpView.GetComponent<Dialog>().Hide();
      }
    }
  }
}
