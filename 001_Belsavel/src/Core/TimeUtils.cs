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
		/// Seconds as hours, minutes and seconds, e.g. 3725 gives "01:02:05"; a negative span gives zero.
		/// </summary>
		public static string FormatInHMS(long seconds)
		{
			seconds = Math.Max(0, seconds);
			return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds / 60 % 60, seconds % 60);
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
	}
}
