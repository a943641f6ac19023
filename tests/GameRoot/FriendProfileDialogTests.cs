/*
 * Checks the friend profile dialog end to end. Strings and a friend list are sent as game context
 * and the lobby app starts; then a controller for that friend is presented, and the test reads the
 * view's text fields by child path, checks the gift button, closes the dialog and sees the view
 * gone from the canvas.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Social;
using Belsavel.Game.Social.Message;
using Belsavel.Social;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class FriendProfileDialogTests
	{
		/// <summary>
		/// A friend's profile (presented as its missing caller would) shows the friend's stats, the
		/// no-rank label for a friend never ranked, and a gift button that is off for a friend who
		/// cannot be gifted; close takes it down.
		/// </summary>
		[Fact]
		public void AFriendsProfileShowsTheirStatsAndCloses()
		{
			var app = new LobbyApp(new AppConstantsMessage { dailyBonusInterval = 1000 }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now });
			try
			{
				var strings = new AppStringsMessage();
				// The header is a format string, and the friend's name fills {0}, giving "Ann's
				// profile".
				strings.data["FRIEND_PROFILE_DIALOG:HEADER"] = "{0}'s profile";
				strings.data["PROFILE_DIALOG:NO_RANK:LABEL"] = "Unranked";
				// No rank is set for this friend, so the rank field shows the no-rank label.
				var friends = new AppFriendProfileListMessage { values = new[] { new AppFriendProfileMessage { profileId = "p7", fbuid = "fb7", name = "Ann", level = 12, bingos = 40 } } };
				var context = new GameContextMessage();
				context.keys = new[] { "AppStrings", "AppFacebookFriendData" };
				context.values = new[] { new SelfDescribingProtobufMessage(strings), new SelfDescribingProtobufMessage(friends) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				// The profile data is looked up by profile id p7 in the list the context filled;
				// the second argument is passed as null.
				var controller = new FriendProfileViewController(AppFriendProfileDataList.Instance.LoadAppUserProfileDataByProfileId("p7"), null);

				FriendProfileViewController.Present(controller, ViewPresentation.Immediate);
				// Three frames let the immediate presentation build the view.
				Engine.Run(3);

				FriendProfileView view = Assert.Single(app.canvas.GetComponentsInChildren<FriendProfileView>());
				System.Func<string, string> text = path => view.transform.Find(path).GetComponent<FontController>().text;
				Assert.Equal(new[] { "Ann's profile", "Ann", "12", "40", "Unranked" }, new[] { text("Header"), text("Name"), text("Level"), text("CardsBingoed"), text("HighestTournamentRank") });
				Assert.False(view.transform.Find("GiftButton").GetComponent<UnityEngine.UI.Button>().interactable);

				view.OnCloseButtonPressed();
				// Three more frames let the close take the view off the canvas.
				Engine.Run(3);
				Assert.Empty(app.canvas.GetComponentsInChildren<FriendProfileView>());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
