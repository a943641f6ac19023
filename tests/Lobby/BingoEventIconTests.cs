/*
 * Drives the lobby HUD's bingo event icon through a whole event. The app starts with no events, so
 * the icon's container is hidden; a running event with its progress is then pushed through game
 * context. The test checks the countdown text, then waits in real time until the end time passes
 * and the container hides again.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.BingoEvents;
using Belsavel.LimitedTimeEvents;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Lobby
{
	/// <summary>The lobby HUD's bingo event icon: shown while the event the player takes part in runs, with its time left.</summary>
	public class BingoEventIconTests
	{
		[Fact]
		public void TheIconShowsWhileThePlayersEventRunsWithItsTimeLeftAndHidesWhenItEnds()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				app.Start();
				// Inactive objects are included so the icon is found while it is hidden.
				BingoEventsHUDIconView icon = Assert.Single(app.canvas.GetComponentsInChildren<BingoEventsHUDIconView>(true));
				GameObject container = icon.transform.Find("Container").gameObject;
				Assert.False(container.activeSelf);

				// A mystery puzzle event running for two more seconds, whose intro the player has seen.
				int now = (int)TimeUtils.Now;
				var bingoEvent = new BingoEventMessage
				{
					eventMessage = new LimitedTimeEventMessage { eventId = 5, startTime = now - 60, endTime = now + 2 },
					iconImage = "event_icon",
					tasks = new[] { new BingoEventTaskMessage { taskMessage = new LimitedTimeEventTaskMessage { taskId = 1, taskType = (int)EventTaskType.MysteryPuzzle } } },
				};
				var progress = new LimitedTimeEventProgressListMessage();
				// The progress names event 5, its task 1 and the intro-seen flag.
				progress.values = new[] { new LimitedTimeEventProgressMessage { eventId = 5, currentTaskId = 1, eventDialogSeenFlag = (int)LimitedTimeEventDialogSeenState.DialogSeenStateIntro } };
				var context = new GameContextMessage();
				context.keys = new[] { "BingoEventList", "EventProgress" };
				context.values = new[] { new SelfDescribingProtobufMessage(new BingoEventListMessage { values = new[] { bingoEvent } }), new SelfDescribingProtobufMessage(progress) };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				// Two frames of 0.1 seconds let the HUD pick up the new event.
				Engine.Run(2, 0.1f);

				Assert.True(container.activeSelf);
				string left = container.transform.Find("Countdown").GetComponent<FontController>().text;
				// Either 1 or 2 seconds may be left, since a second can pass between reading now
				// and drawing the countdown; both expected strings come from the same formatter.
				Assert.Contains(left, new[] { TimeUtils.FormatDayOrHMSString(1), TimeUtils.FormatDayOrHMSString(2) });

				// Up to 200 rounds of a 20 ms sleep and one frame, about 4 seconds in all, give
				// the 2-second event time to end.
				for (int i = 0; i < 200 && container.activeSelf; i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}
				Assert.False(container.activeSelf);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
