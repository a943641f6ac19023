using System.Collections.Generic;
using System.Diagnostics;

namespace Belsavel.Core
{
	/// <summary>
	/// Debug logging helpers.
	/// </summary>
	public static class S8Debug
	{
		/// <summary>One recorded time trace, as the time-tracer debug page lists it.</summary>
		public class TraceInfo
		{
			public string traceMessage;
		}

		static readonly List<TraceInfo> _timeTraces = new List<TraceInfo>();

		/// <summary>Whether these helpers write to the log (the debug settings switch it).</summary>
		public static bool loggingEnabled = true;

		public static IEnumerable<TraceInfo> timeTraces
		{
			get { return _timeTraces; }
		}

		/// <summary>
		/// Logs the type and name of the calling method (the null objects call it when they are
		/// used, so a missing real object shows in the log).
		/// </summary>
		public static void LogMethod()
		{
			if (!loggingEnabled)
			{
				return;
			}
			var method = new StackFrame(1).GetMethod();
			UnityEngine.Debug.Log(method.DeclaringType.Name + "." + method.Name);
		}
	}
}
