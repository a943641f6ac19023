using UnityEngine;

namespace Belsavel.PerformanceTracking
{
	/// <summary>
	/// The performance tracker's connection-error component. Nothing in the code reads from it:
	/// connection errors are reported by SharedInit as a change event (ConnectionErrorHandler's
	/// last error).
	/// </summary>
	public class ConnectionErrorTracker : MonoBehaviour
	{
	}
}
