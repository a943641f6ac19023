/*
 * Keeps the device's pending local notifications in step with the app's lifecycle. Awake builds
 * the collector from the configured type, wipes any pending local and remote notifications, and
 * hooks settings changes and the pause callback. Whenever the app pauses or quits, everything
 * pending is wiped again. If the user and the device both allow it, a fresh set is then fetched
 * from the collector and scheduled; on resume only the wipe happens. Testing users can have delays
 * compressed by the static debug speedup. When the collector enables tracking, a scheduling pass
 * that schedules anything also reports absolute fire times as a change event.
 */
using System.Collections.Generic;

using UnityEngine;

using Belsavel.Core.GameContext;


namespace Belsavel.Core {
	public class LocalNotificationManager : MonoBehaviour {
        /// <summary>
        /// Must name a class that implements ILocalNotificationCollector and has a parameterless
        /// constructor, since Awake creates it through Activator.
        /// </summary>
        [TypeReferences.ClassExtends(typeof(ILocalNotificationCollector))]
        public TypeReferences.ClassTypeReference notificationCollector;

        public enum LocalNotificationAccelerationForDebug
	    {
	        Normal,
	        Min2sec,
	        Hour2sec,
	        Day2sec,
	    }	

	    /// <summary>
	    /// Static, so one setting applies to every instance; it is read on each scheduling pass and
	    /// only affects testing users.
	    /// </summary>
	    public static LocalNotificationAccelerationForDebug notificationSpeedupForDebug = LocalNotificationAccelerationForDebug.Normal;

        /// <summary>
        /// Created once in Awake and used by every later handler, each of which reads it without a
        /// null check.
        /// </summary>
        private ILocalNotificationCollector _cachedCollector;

		protected void Awake()
		{
            // If the configured type does not implement the interface, as yields null and the next
            // line dereferences it.
            _cachedCollector = System.Activator.CreateInstance(notificationCollector.Type) as ILocalNotificationCollector;

            // Clear and cancel all pending Notifications.
            DeviceNotifications.Instance.CancelAllLocalNotifications(_cachedCollector.TrackingEnabled);
            DeviceNotifications.Instance.ClearAllLocalNotifications();
            DeviceNotifications.Instance.ClearAllRemoteNotifications();

            // Removed again in OnDestroy so a destroyed manager is not called back.
            UserInfo.OnUserInfoChanged += OnNotificationSettingsChanged;

            ApplicationLifecycleUtils.RegisterForApplicationWillPause(HandleOnApplicationWillPause);
		}

        protected void OnDestroy()
        {
            UserInfo.OnUserInfoChanged -= OnNotificationSettingsChanged;

            ApplicationLifecycleUtils.UnregisterForApplicationWillPause(HandleOnApplicationWillPause);
        }

        /// <summary>
        /// pauseStatus is true when the app goes to the background and false on return. Clearing
        /// first means only the freshly fetched set is pending while paused, and nothing is left to
        /// fire once the app is back in the foreground.
        /// </summary>
        protected void HandleOnApplicationWillPause(bool pauseStatus)
        {
            // Always cancel all pending Notifications
            // clear all pending so that we do not show the Notifications in the next session
            DeviceNotifications.Instance.CancelAllLocalNotifications(_cachedCollector.TrackingEnabled);
            DeviceNotifications.Instance.ClearAllLocalNotifications();
            DeviceNotifications.Instance.ClearAllRemoteNotifications();

            if (pauseStatus)
            {
                ScheduleLocalNotifications();
            }
        }
		
		void OnApplicationQuit()
		{
            // Always cancel all pending notifications, since we do not want to process and show any when the next run in initiated
            DeviceNotifications.Instance.CancelAllLocalNotifications(_cachedCollector.TrackingEnabled);
            DeviceNotifications.Instance.ClearAllLocalNotifications();
            DeviceNotifications.Instance.ClearAllRemoteNotifications();

			// Unlike the pause path there is no flag to check here, so quitting always attempts to
			// schedule.
			ScheduleLocalNotifications();
		}

        /// <summary>
        /// Ignores every key except Notifications, then registers or unregisters for remote
        /// notifications to match the user's all-notifications setting.
        /// </summary>
        private void OnNotificationSettingsChanged(UserInfo.UserInfoKeyType key)
        {
            if (key != UserInfo.UserInfoKeyType.Notifications)
            {
                return;
            }

            if (GameContextModel<IUserInfoMessage, UserInfo>.Instance.AllLocalNotificationEnabled)
            {
                DeviceNotifications.Instance.RegisterForRemoteNotification();
            }
            else
            {
                DeviceNotifications.Instance.UnregisterForRemoteNotification();
            }
        }


	    /// <summary>
	    /// Uses integer division, so short delays collapse to zero: with Hour2sec, 7200 seconds
	    /// becomes 2 and 1800 becomes 0. Normal returns the value unchanged.
	    /// </summary>
	    private int CalculateTimeRemainingForDebug(int timeRemaining, LocalNotificationAccelerationForDebug notificationSpeedupForDebug)
	    {
	        switch(notificationSpeedupForDebug)
	        {
	            case LocalNotificationAccelerationForDebug.Day2sec:
	            {
                    // 1 day = 86400 seconds -> 1 second
                    timeRemaining/=86400;
	            }
	            break;
	            
                case LocalNotificationAccelerationForDebug.Hour2sec:
	            {
                    // 1 hour = 3600 seconds -> 1 second
                    timeRemaining/=3600;
	            }
	            break;              
              
                case LocalNotificationAccelerationForDebug.Min2sec:
	            {
                    // 1 min = 60 seconds -> 1 second
                    timeRemaining/=60;
	            }
	            break;
	        }   
	        
	        return timeRemaining;
	    }
        
		private void ScheduleLocalNotifications()
		{
            // Both the user setting and the device permission must allow notifications, otherwise
            // nothing is scheduled or tracked.
            if (!GameContextModel<IUserInfoMessage, UserInfo>.Instance.AllLocalNotificationEnabled)
            {
                return;
            }
            
            if (!DeviceNotifications.Instance.DeviceNotificationsEnabled)
            {
                return;
            }
            
            List<ILocalNotification> scheduledLocalNotifications = _cachedCollector.FetchScheduledLocalNotification();

            for (int i = 0; i < scheduledLocalNotifications.Count; i++)
            {
                ILocalNotification temp = scheduledLocalNotifications[i];
                int timeRemaining = temp.TimeRemaining;

                if (GameContextModel<IUserInfoMessage, UserInfo>.Instance.IsTestingUser)
                {
                    // Only the delay handed to the device is compressed; the tracked fire time
                    // built later still uses the collector's TimeRemaining.
                    timeRemaining = CalculateTimeRemainingForDebug(timeRemaining, notificationSpeedupForDebug);
                }
                
                string message = temp.NotificationMessage;
                string summary = temp.SummaryText;
                
                // The shared constant decides whether message and summary are converted; header,
                // category and name are passed as they are.
                if (GameContextModel<AppConstants.ISharedConstants, AppConstants.SharedConstants>.Instance.ShouldLNConvertUnicodePointToUTF8)
                {
                    message = StringUtils.ConvertUnicodePointToUTF8(message);
                    summary = StringUtils.ConvertUnicodePointToUTF8(summary);
                }
                
                DeviceNotifications.Instance.ScheduleNotification(timeRemaining, 
                                                                    message,
                                                                    temp.Header, 
                                                                    temp.Category,
                                                                    summary,
                                                                    temp.Name);
            }

            // Skipped when the collector returned an empty list, so no empty event is sent.
            if (scheduledLocalNotifications.Count > 0 && _cachedCollector.TrackingEnabled)
            {
                // Track a ChangeEvent for when we scheduled local notifications, so we can
                // know if anything went wrong server side, like if it failed to send a push notification.

                ChangeEvents.LocalNotificationsScheduledChangeEventMessage chgEvt = CreateLocalNotificationsScheduledChangeEventMessage(scheduledLocalNotifications);

                Singleton<ChangeEvents.ChangeEventController>.Instance.AddChangeEvent(chgEvt);
            }
		}
        
        /// <summary>
        /// Maps each notification name to its absolute fire time: with Now at 1,000,000 and
        /// TimeRemaining 3600, the entry is 1,003,600.
        /// </summary>
        private ChangeEvents.LocalNotificationsScheduledChangeEventMessage CreateLocalNotificationsScheduledChangeEventMessage(List<ILocalNotification> list)
        {        
            ChangeEvents.LocalNotificationsScheduledChangeEventMessage message = new ChangeEvents.LocalNotificationsScheduledChangeEventMessage();
            message.notifications = new StringToIntDictionaryMessage();
            
			// Read once so all entries share the same base time.
			int currentTime = (int)TimeUtils.Now;
            for (int i = 0; i < list.Count; i++)
            {
                message.notifications.data.Add(list[i].Name, list[i].TimeRemaining + currentTime);
            }
            
            return message;
        }
	}
}
