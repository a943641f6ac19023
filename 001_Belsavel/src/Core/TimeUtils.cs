using System;

namespace Belsavel.Core
{
	public static class TimeUtils
	{
		/// <summary>
		/// The current Unix time in seconds.
		/// </summary>
		public static long Now
		{
			get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
		}

		/// <summary>
		/// The current Unix time in seconds (the same clock as Now).
		/// </summary>
		public static long UnixTime
		{
			get { return Now; }
		}

		/// <summary>
		/// Seconds as hours, minutes and seconds, e.g. 3725 gives "01:02:05"; hours go past 24 and
		/// a negative time shows as zero.
		/// </summary>
		public static string FormatInHMS(long seconds)
		{
			if (seconds < 0)
			{
				seconds = 0;
			}
			return string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
		}

		/// <summary>
		/// Seconds as days, then hours, minutes and seconds, e.g. 90061 gives "1d 01:01:01".
		/// </summary>
		public static string FormatInDHMS(long seconds)
		{
			seconds = Math.Max(0, seconds);
			return string.Format("{0}d {1}", seconds / 86400, FormatInHMS(seconds % 86400));
		}

		/// <summary>
		/// Whole days while a day or more is left ("2d"), else hours, minutes and seconds.
		/// </summary>
		public static string FormatDayOrHMSString(long seconds)
		{
			return seconds >= 86400 ? string.Format("{0}d", seconds / 86400) : FormatInHMS(seconds);
		}

		/// <summary>
		/// A duration in words, its two largest units that are not zero, e.g. 93600 gives
		/// "1 day 2 hours", 1800 gives "30 minutes", 45 gives "45 seconds".
		/// </summary>
		public static string FormatLongTimeString(long seconds)
		{
			seconds = Math.Max(0, seconds);
			long[] sizes = { 86400, 3600, 60, 1 };
			string[] names = { "day", "hour", "minute", "second" };
			System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
			for (int i = 0; i < sizes.Length && parts.Count < 2; i++)
			{
				long count = seconds / sizes[i];
				seconds %= sizes[i];
				if (count > 0)
				{
					parts.Add(string.Format("{0} {1}{2}", count, names[i], count == 1 ? "" : "s"));
				}
				else if (parts.Count > 0)
				{
					break;
				}
			}
			return parts.Count == 0 ? "0 seconds" : string.Join(" ", parts.ToArray());
		}

		/// <summary>
		/// A short timer, minutes and seconds, e.g. 65 gives "1:05"; a negative time shows as zero.
		/// </summary>
		public static string TimerFromSeconds(long seconds)
		{
			seconds = Math.Max(0, seconds);
			return string.Format("{0}:{1:00}", seconds / 60, seconds % 60);
		}
	}
}
