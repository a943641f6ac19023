/*
 * Signs in to and out of a social network through the sign-on manager singleton, either against a
 * local game server or against an address nothing answers. RunUntil pumps engine frames until a
 * callback has written its result. Each test uses a network name made unique with a Guid, so
 * sign-on state left by another test or run cannot match it.
 */
using System;
using System.Threading;
using Belsavel.Core.Initialization;
using Belsavel.Core.SocialSignOn;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Social
{
	public class SocialSignOnManagerTests
	{
		/// <summary>Runs frames until StormAPI has delivered the answer (a few seconds at most).</summary>
		static void RunUntil(Func<bool> done)
		{
			// Each pass sleeps 5 ms and runs one frame, so 400 passes give at least 2 seconds
			// before it stops waiting.
			for (int i = 0; i < 400 && !done(); i++)
			{
				Thread.Sleep(5);
				Engine.Run(1);
			}
		}

		[Fact]
		public void SigningOutKeepsThatNetworkIdFromSigningInAgainUntilEnabled()
		{
			using (new FakeGameServer())
			{
				StartHelpers.StartControllers(0);
				string network = "Network" + Guid.NewGuid().ToString("N");
				SocialSignOnManager manager = SocialSignOnManager.Instance;
				bool? signedIn = null;
				bool? signedOut = null;

				manager.SignInToNetwork(network, "g-7", (success, response, cancelled) => signedIn = success);
				RunUntil(() => signedIn.HasValue);
				string idWhileSignedIn = manager.GetSocialId(network);
				manager.SignOutOfNetwork(network, (success, response) => signedOut = success);
				RunUntil(() => signedOut.HasValue);

				Assert.True(signedIn);
				Assert.Equal("g-7", idWhileSignedIn);
				Assert.True(signedOut);
				Assert.Equal(string.Empty, manager.GetSocialId(network));
				// After sign-out the id "g-7" is blocked from signing in again on this network,
				// while another id such as "g-8" is not, until EnableSocialSignOn is called.
				Assert.True(manager.IsSocialSignOnDisabled(network, "g-7"));
				Assert.False(manager.IsSocialSignOnDisabled(network, "g-8"));
				manager.EnableSocialSignOn(network);
				Assert.False(manager.IsSocialSignOnDisabled(network, "g-7"));
			}
		}

		[Fact]
		public void ASignInTheServerDoesNotAnswerFailsAndStoresNoId()
		{
			StartHelpers.StartControllers(0);
			string domain = AppConfig.Instance.Domain;
			// The domain is pointed at a loopback address the test expects no answer from, and it
			// is put back once the result has come in.
			AppConfig.Instance.Domain = "127.0.0.1:9";
			string network = "Network" + Guid.NewGuid().ToString("N");
			bool? signedIn = null;

			SocialSignOnManager.Instance.SignInToNetwork(network, "g-7", (success, response, cancelled) => signedIn = success);
			RunUntil(() => signedIn.HasValue);
			AppConfig.Instance.Domain = domain;

			Assert.False(signedIn);
			Assert.Equal(string.Empty, SocialSignOnManager.Instance.GetSocialId(network));
		}
	}
}
