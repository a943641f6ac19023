/*
 * Presents the reconnect view for the sign-on flow.
 */
namespace Belsavel.Core.SocialSignOn {
public interface ISocialSignOnMessagePresenter {
	void ShowReconnectToGameCenterView();
}

}
