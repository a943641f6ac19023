/*
 * Integer codes for local notification categories, with -1 for uncategorized and the named
 * categories numbered from 0.
 */
using System;

namespace Belsavel.Game
{
    public static class LocalNotificationCategory
    {
        public const System.Int32 kUncategorized = -1;
        public const System.Int32 kScratchers    = 0;
        public const System.Int32 kAppLapsed     = 1;
        public const System.Int32 kBundlePack    = 2;
    }
}
