using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Belsavel.Tests.Bingo;
using NotificationsPlugin;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class LocalNotificationTests
	{
		/// <summary>
		/// From the start: pausing the app cancels what the device had scheduled and schedules the app's
		/// lapse reminders (the server's lapse schedule with its messages), tracked as one change event.
		/// </summary>
		[Fact]
		public void PausingTheAppSchedulesItsLapseRemindersAndTracksThem()
		{
			RoomRound.InStart(events =>
			{
				// The server's lapse schedule, from the project's seed.
				long[] schedule = AppConstants.Instance.Data.lapseNotificationSchedule;
				string[] messages = AppConstants.Instance.Data.lapseMessageNotifications;
				Assert.Equal(2, schedule.Length);
				AndroidNotifications.Schedule(60, "stale", "", 0, "", "old");

				EngineLoop.Broadcast("OnApplicationPause", true);

				Assert.Equal(schedule.Select((seconds, i) => seconds + " " + messages[i] + " lapse_" + (i + 1) + " " + LocalNotificationCategory.kAppLapsed).OrderBy(n => n),
					AndroidNotifications.scheduled.Select(n => n.seconds + " " + n.message + " " + n.name + " " + n.category).OrderBy(n => n));
				var tracked = Assert.Single(RoomRound.ChangeEvents(events).OfType<LocalNotificationsScheduledChangeEventMessage>());
				Assert.InRange(tracked.notifications.data["lapse_1"] - (int)TimeUtils.Now, schedule[0] - 2, schedule[0]);
			});
		}
	}
}
