using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Lobby;
using Belsavel.UI;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class ProfileTests
	{
		static string Text(Component view, string path)
		{
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheLobbyProfileShowsTheStatsAndItsFacebookButtonLogsInAndRefreshesIt()
		{
			var constants = new AppConstantsMessage();
			constants.dailyBonusInterval = 1000;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { experience = 100 }, prevSpecialBonusTime = TimeUtils.Now });
			ProfileView profile = null;
			try
			{
				var context = new GameContextMessage();
				context.keys = new[] { "DailyBonusSchedule", "BingoUserAchievements", "LevelSchedule" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1 }, values = new[] { 100 } }),
					new SelfDescribingProtobufMessage(new BingoUserAchievementsMessage { cardsBingoed = 3, userDaubs = 40, cardsPlayed = 12, boostsUsed = 2 }),
					new SelfDescribingProtobufMessage(new LevelScheduleMessage { levelExperience = { 0, 200, 500 } }),
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();

				Assert.Single(app.canvas.GetComponentsInChildren<LobbyHUDView>()).OnProfilePressed();
				Engine.Run(2);
				profile = Assert.Single(app.canvas.GetComponentsInChildren<ProfileView>());
				Assert.Equal("GENERAL_TEXT:ME", Text(profile, "UserName"));
				Assert.Equal("1", Text(profile, "Level"));
				// Level 1 runs from 0 to 200 experience: 100 is half way.
				Assert.Equal(0.5f, profile.transform.Find("Experience").GetComponent<Slider>().value);
				Assert.Equal(new[] { "3", "40", "12", "2" }, new[] { "CardsBingoed", "Daubs", "CardsPlayed", "BoostsUsed" }.Select(s => Text(profile, "Stats/" + s)));
				Assert.Equal("PROFILE_DIALOG:NO_RANK:LABEL", Text(profile, "Stats/HighestRank"));
				Assert.Equal("0", Text(profile, "PowerUps/Count"));
				Assert.True(profile.transform.Find("FacebookButton").gameObject.activeSelf);

				FB.NextLoginResult = () => FB.MakeLoginResult("1001");
				profile.OnFacebookButtonTapped();
				Engine.Run(2);

				Assert.False(profile.transform.Find("FacebookButton").gameObject.activeSelf);
				Assert.False(profile.transform.Find("EditProfileButton").gameObject.activeSelf);
			}
			finally
			{
				// Closing the profile lets go of the Facebook and quest events it listens to.
				if (profile != null)
					profile.HandleCloseButtonTapped();
				Engine.Run(2);
				FB.LogOut();
				FB.NextLoginResult = null;
				app.Stop();
			}
		}
	}
}
