/*
 * A source of scheduled local notifications, with a tracking flag.
 */
using System.Collections.Generic;

namespace Belsavel.Core {

public interface ILocalNotificationCollector {
	bool TrackingEnabled { get; }

	List<ILocalNotification> FetchScheduledLocalNotification();
}

}
