using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Trace of the worker queue's steps: logs when enabled and counts the finished steps.
	/// </summary>
	public static class WorkerProfiler
	{
		public static bool loggingEnabled;

		public static int Counter { get; private set; }

		public static void Log(string message)
		{
			if (loggingEnabled)
			{
				Debug.Log("[WorkerProfiler] " + message);
			}
		}

		public static void IncrementCounter()
		{
			++Counter;
		}
	}
}
