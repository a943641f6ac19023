using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The app's local-notification collector (the type LocalNotificationManager is given): it
	/// gathers what every live IAppNotificationDataSource behaviour has scheduled, and tracks it.
	/// </summary>
	public class AppLocalNotificationCollector : ILocalNotificationCollector
	{
		public bool TrackingEnabled
		{
			get { return true; }
		}

		public List<ILocalNotification> FetchScheduledLocalNotification()
		{
			var notifications = new List<ILocalNotification>();
			foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
			{
				var dataSource = behaviour as IAppNotificationDataSource;
				if (dataSource == null)
				{
					continue;
				}

				List<ILocalNotification> scheduled = dataSource.GetScheduledNotification();
				if (scheduled != null)
				{
					notifications.AddRange(scheduled);
				}
			}
			return notifications;
		}
	}
}
