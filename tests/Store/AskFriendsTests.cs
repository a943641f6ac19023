/*
 * Drives the power-up store's ask-friends request through a LobbyApp. First it runs without a
 * Facebook connection, where the dialog offers the login; then, after a scripted login, the
 * server-sent request allowance is checked. Message and Body read the single dialog on the canvas
 * after two engine frames.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Social;
using Belsavel.Tests.Game;
using Belsavel.UI;
using Facebook.Unity;
using Xunit;

namespace Belsavel.Tests.Store
{
	public class AskFriendsTests
	{
		static MessageView Message(LobbyApp app)
		{
			Engine.Run(2);
			// Assert.Single fails if no dialog or more than one is showing, so each step also
			// proves that the previous dialog is gone.
			return Assert.Single(app.canvas.GetComponentsInChildren<MessageView>());
		}

		static string Body(MessageView message)
		{
			return message.transform.Find("Body").GetComponent<FontController>().text;
		}

		[Fact]
		public void AskingWhileOffFacebookOffersTheLoginAndOnceConnectedTheRequestLimitIsChecked()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				var store = new PowerUpStoreViewController();

				store.OpenSocialItemRequestDialog();
				MessageView connect = Message(app);
				Assert.StartsWith("FacebookMessageDialog", connect.name);
				// The body text is compared with the string key exactly as it appears.
				Assert.Equal("SOCIAL:FB_NOT_CONNECTED:ERROR_MESSAGE:LABEL", Body(connect));

				// The next FB login call returns a result for user "1001", so pressing the
				// dialog's first button completes the login.
				FB.NextLoginResult = () => FB.MakeLoginResult("1001");
				connect.OnFirstButtonPressed();
				Engine.Run(2);
				Assert.True(FacebookManager.Instance.IsConnected());
				Assert.Empty(app.canvas.GetComponentsInChildren<MessageView>());

				// The request allowance comes from the server; this player has none left.
				store.OpenSocialItemRequestDialog();
				MessageView limit = Message(app);
				Assert.StartsWith("MessageDialog", limit.name);
				Assert.Equal("APP_REQUEST_LIMIT_REACHED_DIALOG:BODY", Body(limit));
			}
			finally
			{
				// FB's scripted login and session are static, so they are undone here even if an
				// assertion failed, and the app is stopped last.
				FB.LogOut();
				FB.NextLoginResult = null;
				app.Stop();
			}
		}
	}
}
