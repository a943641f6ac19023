/*
 * Adds checks to ILimitedTimeEvent that treat both null and the NullLimitedTimeEvent placeholder
 * as no event, plus a helper that fetches the task the event's progress points at.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.S8Log;

namespace Belsavel.LimitedTimeEvents
{
    public static class ILimitedTimeEventExtensions
    {
        public static bool IsValid(this ILimitedTimeEvent limitedTimeEvent)
        {
            if (limitedTimeEvent == null)
            {
                return false;
            }

            // Compares the exact runtime type, so a subclass of NullLimitedTimeEvent would count
            // as valid.
            return !(limitedTimeEvent.GetType() == typeof(NullLimitedTimeEvent));
        }

        /// <summary>
        /// Gets the current task object
        /// </summary>
        public static ILimitedTimeEventTask GetCurrentTask(this ILimitedTimeEvent limitedTimeEvent)
        {
            // Unlike the other two helpers, this one does no validity check, so a null event
            // throws here.
            int currentTaskIndex = limitedTimeEvent.GetEventProgress().CurrentTaskIndex;

            return limitedTimeEvent.GetTaskAtIndex(currentTaskIndex);
        }

        /// <summary>
        /// Indicates whether the the event has only 1 task
        /// </summary>
        public static bool IsSingleTaskEvent(this ILimitedTimeEvent limitedTimeEvent)
        {
            if (!IsValid(limitedTimeEvent))
            {
                return false;
            }

            return limitedTimeEvent.GetTaskCount() == 1;
        }
     }
}
