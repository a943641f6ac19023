/*
 * Runs a one-room lobby, hides any daily bonus dialog, then presents a pathfinding room notice
 * directly through its view controller. The test checks the view's texts and its play button.
 * Engine.Run(2) after each step gives the scene frames to apply the change before the next
 * assertion. Tapping play is expected to close the notice, make room 101 current and put the
 * application's animator in its LoadingRoom state. The app is stopped in finally, so a failure
 * does not leave it running.
 */
using System.Linq;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.DisplayNotice;
using Belsavel.Game.Pathfinding;
using Belsavel.Game.Pathfinding.DisplayNotice;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	public class PathfindingRoomNoticeTests
	{
		[Fact]
		public void The_room_notice_shows_its_texts_and_play_takes_the_player_to_its_room()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, displayOrder = 1 });
			try
			{
				app.Start();
				// Daily bonus dialogs shown at start are hidden so that they do not cover the
				// notice the test presents.
				foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);

				// As the notice system hands a notice to its view controller (the texts are string keys).
				var notice = new PathfindingRoomNoticeViewController();
				// No AppStrings are sent, and each label is expected to show its key unchanged.
				notice.SetNoticeMessage(new PathfindingRoomNoticeMessage { header = "PF:HEADER", subHeader = "PF:SUB", banner = "PF:BANNER", buttonText = "PF:PLAY", roomId = 101 });
				notice.Present(ViewPresentation.Immediate);
				Engine.Run(2);

				PathfindingRoomNoticeView view = Assert.Single(app.canvas.GetComponentsInChildren<PathfindingRoomNoticeView>());
				// The header, sub-header, banner and button label are read by child path and
				// compared, in that order, with the four keys.
				Assert.Equal(new[] { "PF:HEADER", "PF:SUB", "PF:BANNER", "PF:PLAY" }, new[] { "Header", "SubHeader", "Banner", "PlayButton/Text" }.Select(path => view.transform.Find(path).GetComponent<FontController>().text));
				view.OnPlayTapped();
				Engine.Run(2);

				Assert.Empty(app.canvas.GetComponentsInChildren<PathfindingRoomNoticeView>());
				Assert.Equal(101, ApplicationController.Instance.GetCurrentRoomId());
				// Layer 0 of the application's Animator is checked for the LoadingRoom state.
				Assert.True(ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("LoadingRoom"));
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
