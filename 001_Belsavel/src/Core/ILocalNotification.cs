/*
 * Content and timing of a local notification: message, header, summary, type, category, name and
 * seconds remaining.
 */
namespace Belsavel.Core {

public interface ILocalNotification {
	string NotificationMessage { get; }
	int TimeRemaining { get; }

	string Header { get; }
	int Type { get; }
	int Category { get; }
	string SummaryText { get; }
	string Name { get; }
}

}
