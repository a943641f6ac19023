using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Tests.Start;
using NotificationsPlugin;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework3
{
	public class LocalNotificationTests
	{
		class Reminder : ILocalNotification
		{
			public string NotificationMessage { get { return "Come back"; } }
			public int TimeRemaining { get { return 3600; } }
			public string Header { get { return "Bingo"; } }
			public int Type { get { return 0; } }
			public int Category { get { return LocalNotificationCategory.kAppLapsed; } }
			public string SummaryText { get { return "summary"; } }
			public string Name { get { return "lapse_1"; } }
		}

		class ReminderSource : MonoBehaviour, IAppNotificationDataSource
		{
			public List<ILocalNotification> GetScheduledNotification()
			{
				return new List<ILocalNotification> { new Reminder() };
			}
		}

		[Fact]
		public void PauseSchedulesTheCollectedNotificationsAndTracksThem()
		{
			ChangeEventController controller = StartHelpers.StartControllers(0);
			GameContextController store = controller.gameContext;
			new GameContextModelLoaderCore().LoadModels(store);
			var user = new UserInfoMessage { settings = new UserSettingsMessage { notificationSettings = new NotificationSettingsMessage { isAllLocalNotificationEnabled = true } } };
			var constants = new AppConstantsMessage { sharedConstants = new SharedConstantsMessage() };
			var context = new GameContextMessage();
			context.keys = new[] { "UserInfo", "AppConstants" };
			context.values = new[] { new SelfDescribingProtobufMessage(new AppUserInfoMessage { baseUserInfoMessage = user }), new SelfDescribingProtobufMessage(constants) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
			AndroidNotifications.Schedule(60, "stale", "", 0, "", "old");

			new GameObject("features").AddComponent<ReminderSource>();
			ApplicationLifecycleUtils.Initialize();
			var go = new GameObject("LocalNotificationManager");
			go.SetActive(false);
			go.AddComponent<LocalNotificationManager>().notificationCollector = new TypeReferences.ClassTypeReference(typeof(AppLocalNotificationCollector));
			go.SetActive(true);
			Assert.Empty(AndroidNotifications.scheduled);

			EngineLoop.Broadcast("OnApplicationPause", true);

			ScheduledNotification scheduled = Assert.Single(AndroidNotifications.scheduled);
			Assert.Equal(3600, scheduled.seconds);
			Assert.Equal("Come back", scheduled.message);
			Assert.Equal("lapse_1", scheduled.name);
			Assert.Equal(LocalNotificationCategory.kAppLapsed, scheduled.category);
			var tracked = Assert.IsType<LocalNotificationsScheduledChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.InRange(tracked.notifications.data["lapse_1"] - (int)TimeUtils.Now, 3598, 3600);
		}
	}
}
