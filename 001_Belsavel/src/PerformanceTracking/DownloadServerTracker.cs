using UnityEngine;
using Belsavel.PerformanceTracking.ChangeEvents;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// Download statistics for the performance flush. No download code reports to it yet, so it
	/// never has a sample.
	/// </summary>
	public class DownloadServerTracker : MonoBehaviour
	{
		public bool IsTrackingEnabled { get; private set; }

		public void SetEnableTracking(bool enabled)
		{
			IsTrackingEnabled = enabled;
		}

		/// <summary>
		/// Null when there is nothing to send.
		/// </summary>
		public DownloadSampleMessage FlushData()
		{
			return null;
		}
	}
}
