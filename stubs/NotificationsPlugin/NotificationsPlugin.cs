// Stand-in for the native Android notifications plugin that DeviceNotificationsAndroid drives (outside
// code, a Java library on the device). It keeps the scheduled local notifications in a list, so the
// host and the tests can see them; the token request answers through GameObject.SendMessage as the
// plugin does.
using System.Collections.Generic;
using UnityEngine;

namespace NotificationsPlugin
{
	public class ScheduledNotification
	{
		public int seconds;
		public string message;
		public string header;
		public int category;
		public string summaryText;
		public string name;
	}

	public static class AndroidNotifications
	{
		static readonly List<ScheduledNotification> _scheduled = new List<ScheduledNotification>();

		/// <summary>Whether the user allows notifications on the device (the host may set it).</summary>
		public static bool enabled = true;

		/// <summary>The push token the device would get (the host may set it).</summary>
		public static string token = "";

		public static bool registeredForRemote { get; private set; }

		/// <summary>The local notifications now scheduled, soonest first.</summary>
		public static List<ScheduledNotification> scheduled
		{
			get { return _scheduled; }
		}

		public static void Schedule(int seconds, string message, string header, int category, string summaryText, string name)
		{
			_scheduled.Add(new ScheduledNotification { seconds = seconds, message = message, header = header, category = category, summaryText = summaryText, name = name });
			_scheduled.Sort((a, b) => a.seconds.CompareTo(b.seconds));
		}

		public static void CancelAllLocal()
		{
			_scheduled.Clear();
		}

		public static void ClearDeliveredLocal()
		{
		}

		public static void ClearDeliveredRemote()
		{
		}

		public static void RegisterForRemote()
		{
			registeredForRemote = true;
		}

		public static void UnregisterForRemote()
		{
			registeredForRemote = false;
		}

		public static void RequestToken(string returnGameObject, string functionName)
		{
			GameObject receiver = GameObject.Find(returnGameObject);
			if (receiver != null)
				receiver.SendMessage(functionName, token);
		}
	}
}
