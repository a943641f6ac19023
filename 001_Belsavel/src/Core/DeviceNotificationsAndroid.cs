/*
 * Every override is a one-line forward to the static AndroidNotifications class, so the token, the
 * enabled flag and all scheduling and clearing live in the plugin; this class keeps no state.
 */
using NotificationsPlugin;

namespace Belsavel.Core
{
	/// <summary>
	/// DeviceNotifications over the Android notifications plugin.
	/// </summary>
	public class DeviceNotificationsAndroid : DeviceNotifications
	{
		public override string NotificationToken
		{
			get { return AndroidNotifications.token; }
		}

		public override bool DeviceNotificationsEnabled
		{
			get { return AndroidNotifications.enabled; }
		}

		/// <summary>
		/// Android registration cannot fail on the client, so there is never an error to report.
		/// </summary>
		public override string RegistrationError
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// No token comes back from this call; only the receiving game object's name and the
		/// function name are handed on, and NotificationToken reads the plugin's token.
		/// </summary>
		public override void GetNotificationTokenAsync(string returnGameObject, string functionName)
		{
			AndroidNotifications.RequestToken(returnGameObject, functionName);
		}

		public override void RegisterForRemoteNotification()
		{
			AndroidNotifications.RegisterForRemote();
		}

		public override void UnregisterForRemoteNotification()
		{
			AndroidNotifications.UnregisterForRemote();
		}

		public override void ScheduleNotification(int seconds, string message, string header, int category, string summaryText, string name)
		{
			// All six arguments pass through unchanged and in the same order, so the units of
			// seconds and the meaning of category are the plugin's.
			AndroidNotifications.Schedule(seconds, message, header, category, summaryText, name);
		}

		public override void CancelAllLocalNotifications(bool trackingEnabled)
		{
			// Cancelling goes to CancelAllLocal, while ClearAllLocalNotifications goes to
			// ClearDeliveredLocal; they are separate plugin calls.
			AndroidNotifications.CancelAllLocal();
		}

		public override void ClearAllLocalNotifications()
		{
			AndroidNotifications.ClearDeliveredLocal();
		}

		public override void ClearAllRemoteNotifications()
		{
			AndroidNotifications.ClearDeliveredRemote();
		}
	}
}
