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
	}
}
