using System.Diagnostics;

namespace Belsavel.Core
{
	/// <summary>
	/// Stopwatch that can start from a time already passed (in milliseconds).
	/// </summary>
	public class S8Stopwatch
	{
		private readonly Stopwatch _stopwatch = new Stopwatch();
		private long _offsetMilliseconds;

		public S8Stopwatch()
		{
		}

		public S8Stopwatch(long timePassedMilliseconds)
		{
			_offsetMilliseconds = timePassedMilliseconds;
		}

		public long ElapsedMilliseconds
		{
			get { return _offsetMilliseconds + _stopwatch.ElapsedMilliseconds; }
		}

		public void Start()
		{
			_stopwatch.Start();
		}

		public void Stop()
		{
			_stopwatch.Stop();
		}

		/// <summary>
		/// Back to zero (the time passed at construction included); keeps running if it was.
		/// </summary>
		public void Reset()
		{
			bool running = _stopwatch.IsRunning;
			_offsetMilliseconds = 0;
			_stopwatch.Reset();
			if (running)
			{
				_stopwatch.Start();
			}
		}
	}
}
