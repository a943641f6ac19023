/*
 * Provides the list of local notifications the app has scheduled.
 */
using Belsavel.Core;
using System.Collections.Generic;
namespace Belsavel.Game
{
    public interface IAppNotificationDataSource
    {
        List<ILocalNotification> GetScheduledNotification();
    }
}
