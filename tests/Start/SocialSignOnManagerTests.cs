/*
 * Checks that repeated logins raise SocialSignOnManager.OnDidChangeUserFromSocialSignIn only when
 * the logged-in player changes. ContextWithUser builds the serialized game context that the
 * FakeGameServer returns on each login. The test counts the static event across three logins, then
 * checks which user UserInfo ends up holding.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Core.SocialSignOn;
using Belsavel.Game;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class SocialSignOnManagerTests
	{
		/// <summary>
		/// Wraps one AppUserInfoMessage with the given id under the "UserInfo" key and serializes
		/// it, which is the shape a login response's gameContext carries.
		/// </summary>
		static byte[] ContextWithUser(int userId)
		{
			var user = new AppUserInfoMessage();
			user.baseUserInfoMessage = new UserInfoMessage();
			user.baseUserInfoMessage.id = userId;
			var context = new GameContextMessage();
			context.keys = new[] { "UserInfo" };
			context.values = new[] { new SelfDescribingProtobufMessage(user) };
			return ProtobufMessage.Serialize(context);
		}

		[Fact]
		public void LoginIntoAnotherPlayerTellsTheGameOnce()
		{
			using (var server = new FakeGameServer())
			{
				Belsavel.Core.ChangeEvents.ChangeEventController controller = StartHelpers.StartControllers(0);
				// The game-context models are loaded onto controller.gameContext before the
				// manager is initialized and before the first login.
				new GameContextModelLoaderCore().LoadModels(controller.gameContext);
				SocialSignOnManager.Instance.Initialize();
				int changes = 0;
				Action onChange = () => changes++;
				SocialSignOnManager.OnDidChangeUserFromSocialSignIn += onChange;

				// The ids are 11, 11 and 12. The test expects a single event over all three
				// logins, so logging in again as the same player must not raise it, and UserInfo
				// must end on 12.
				foreach (int userId in new[] { 11, 11, 12 })
				{
					server.loginResponse.gameContext = ContextWithUser(userId);
					LoginController.Instance.Login(true);
				}
				// The handler is removed before the assertions because the event is static and
				// would otherwise keep counting into later tests.
				SocialSignOnManager.OnDidChangeUserFromSocialSignIn -= onChange;

				Assert.Equal(1, changes);
				Assert.Equal(12, UserInfo.Instance.Id);
			}
		}
	}
}
