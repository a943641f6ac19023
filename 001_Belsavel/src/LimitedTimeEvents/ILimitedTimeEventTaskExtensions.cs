/*
 * Treats both a null task and the NullLimitedTimeEventTask placeholder as invalid, comparing the
 * exact runtime type so a subclass of the placeholder still counts as valid.
 */
using UnityEngine;

using Belsavel.Core;
using Belsavel.S8Log;

namespace Belsavel.LimitedTimeEvents
{
    public static class ILimitedTimeEventTaskExtensions
    {
        public static bool IsValid(this ILimitedTimeEventTask timeEventTask)
        {
            if (timeEventTask == null)
            {
                return false;
            }

            return !(timeEventTask.GetType() == typeof(NullLimitedTimeEventTask));
        }
    }
}
