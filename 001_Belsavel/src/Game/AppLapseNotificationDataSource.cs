using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The app's lapse reminders, for the local-notification collector: one for each delay of the
	/// server's lapse schedule (seconds after the app is left), with the lapse message of the same
	/// index, named "lapse_" and its number.
	/// </summary>
	public class AppLapseNotificationDataSource : MonoBehaviour, IAppNotificationDataSource
	{
		public const string kNamePrefix = "lapse_";

		public List<ILocalNotification> GetScheduledNotification()
		{
			var notifications = new List<ILocalNotification>();
			long[] schedule = AppConstants.Instance.LapseNotificationSchedule;
			string[] messages = AppConstants.Instance.LapseMessageNotifications;
			if (schedule == null || messages == null)
			{
				return notifications;
			}

			for (int i = 0; i < schedule.Length && i < messages.Length; i++)
			{
				notifications.Add(new AppLapseLocalNotification(messages[i], (int)schedule[i], kNamePrefix + (i + 1)));
			}
			return notifications;
		}
	}
}
