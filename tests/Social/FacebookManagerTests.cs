/*
 * Checks the Facebook manager singleton's login and logout against the FB class, whose next login
 * result and graph answers each test sets beforehand. Handlers go on the manager's static events
 * only around the call under test and come off before the assertions, so they never fire during
 * another test.
 */
using System;
using System.Collections.Generic;
using Belsavel.Game;
using Belsavel.Social;
using Facebook.Unity;
using Xunit;

namespace Belsavel.Tests.Social
{
	public class FacebookManagerTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test and disposes it afterward, so each test both
		/// starts and leaves logged out with no preset login result or graph answer.
		/// </summary>
		public FacebookManagerTests()
		{
			FB.LogOut();
			FB.NextLoginResult = null;
			FB.GraphResponder = null;
		}

		public void Dispose()
		{
			FB.LogOut();
			FB.NextLoginResult = null;
			FB.GraphResponder = null;
		}

		[Fact]
		public void LoginConnectsTellsTheViewsAndFetchesTheName()
		{
			FB.NextLoginResult = () => FB.MakeLoginResult("1001");
			// Every graph query gets this name, which the manager should expose through
			// GetMyProfile after login.
			FB.GraphResponder = query => new Dictionary<string, object> { { "name", "Ada Lovelace" } };
			int successes = 0;
			Action onSuccess = () => successes++;
			FacebookManager.OnLoginSuccess += onSuccess;

			FacebookManager.Instance.Login();
			FacebookManager.OnLoginSuccess -= onSuccess;

			Assert.Equal(1, successes);
			Assert.True(FacebookManager.Instance.IsConnected());
			Assert.Equal("1001", FacebookManager.Instance.GetMyUserId());
			Assert.Equal("Ada Lovelace", FacebookManager.Instance.GetMyProfile().Fullname);
		}

		[Fact]
		public void CancelledLoginFailsAsCancelledAndStaysDisconnected()
		{
			// The login result has no user id and the cancelled flag set; the failure handler
			// should receive that flag as true.
			FB.NextLoginResult = () => FB.MakeLoginResult(null, null, true);
			bool? cancelled = null;
			Action<string, bool> onFailure = (key, userCancelled) => cancelled = userCancelled;
			FacebookManager.OnLoginFailure += onFailure;

			FacebookManager.Instance.Login();
			FacebookManager.OnLoginFailure -= onFailure;

			Assert.True(cancelled);
			Assert.False(FacebookManager.Instance.IsConnected());
			Assert.Equal(string.Empty, FacebookManager.Instance.GetMyUserId());
		}

		[Fact]
		public void LogoutWhileDisconnectedFailsAndSilentLogoutTellsNobody()
		{
			var events = new List<string>();
			Action onLogout = () => events.Add("logout");
			Action<string> onLogoutFailure = key => events.Add("failure");
			FacebookManager.OnLogoutSuccess += onLogout;
			FacebookManager.OnLogoutFailure += onLogoutFailure;

			// Logging out while disconnected is expected to report a failure.
			FacebookManager.Instance.Logout(false);
			FB.NextLoginResult = () => FB.MakeLoginResult("1001");
			FacebookManager.Instance.Login();
			// With true, the logout after a successful login raises neither event, so the
			// "failure" from the first call is all that is recorded.
			FacebookManager.Instance.Logout(true);
			FacebookManager.OnLogoutSuccess -= onLogout;
			FacebookManager.OnLogoutFailure -= onLogoutFailure;

			Assert.Equal(new[] { "failure" }, events);
			Assert.False(FacebookManager.Instance.IsConnected());
		}

		[Fact]
		public void AppHandlerTurnsOffTheLoginDialogs()
		{
			// Initialize is expected to set both dialog switches on the manager singleton.
			AppFacebookHandler.Instance.Initialize();

			Assert.True(FacebookManager.Instance.disableLoginSuccessDialog);
			Assert.True(FacebookManager.Instance.disableLoginFailureDialog);
		}
	}
}
