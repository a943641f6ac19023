/*
 * Shows the help screen's version label and, for each of its three links, asks for confirmation in
 * a message dialog before opening that link in the browser. Configure stores the URLs from its
 * data source, so it must run before any Open method, and each Open method hands its stored URL to
 * OpenConfirmationToBrowser.
 */
using Belsavel.UI;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using UnityEngine;
using Belsavel.Audio;

namespace Belsavel.Game
{
  public class HelpView : MonoBehaviour, IConfigurable<IHelpViewDataSource>
  {
    [SerializeField]
    private FontController _appVersionLabel;

    string _helpURL;
    string _privacyURL;
    string _tosURL;

    public void Configure(IHelpViewDataSource data)
    {
      _helpURL = data.HelpURL;
      _privacyURL = data.PrivacyURL;
      _tosURL = data.TOSURL;
      _appVersionLabel.text = data.AppVersionLabel;
    }

    public void OpenTOSURL()
    {
      OpenConfirmationToBrowser(_tosURL);
    }
    
    public void OpenPrivacyURL()
    {
      OpenConfirmationToBrowser(_privacyURL);
    }

    public void OpenHelpURL()
    {
      OpenConfirmationToBrowser(_helpURL);
    }

    private void OpenConfirmationToBrowser(string siteURL)
    {
      // The dialog's title, message and button label are looked up by key in the app strings model
      // on every press.
      string continueText = GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("GENERIC_WORD:CONTINUE");
  
      MessageViewController controller = null;

      System.Action action = () => {
        // The lambda captures siteURL, so each dialog opens the link it was built for, and nothing
        // opens until the dialog invokes the action.
        Application.OpenURL(siteURL);
      };

      controller = new MessageViewController(
              GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("GENERIC_WORD:ATTENTION"),
              GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("BROWSER:CONFIRMATION_MESSAGE"),
              "MessageDialog",
              continueText,
              null,
              action,
              null,
              true
              );
      MessageViewController.Present(controller);
    }
  }
}
