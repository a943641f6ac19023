using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// One reminder for a player who has left the app: its message, shown that many seconds after the
	/// app was left, in the app-lapsed category.
	/// </summary>
	public class AppLapseLocalNotification : ILocalNotification
	{
		private readonly string _message;
		private readonly int _timeRemaining;
		private readonly string _name;

		public AppLapseLocalNotification(string message, int timeRemaining, string name)
		{
			_message = message;
			_timeRemaining = timeRemaining;
			_name = name;
		}

		public string NotificationMessage
		{
			get { return _message; }
		}

		public int TimeRemaining
		{
			get { return _timeRemaining; }
		}

		public string Header
		{
			get { return null; }
		}

		public int Type
		{
			get { return 0; }
		}

		public int Category
		{
			get { return LocalNotificationCategory.kAppLapsed; }
		}

		public string SummaryText
		{
			get { return null; }
		}

		public string Name
		{
			get { return _name; }
		}
	}
}
