/*
 * Holds show-time stats for one named dialog: how often it was shown, plus its average and maximum
 * time.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
	public class DialogShowTimeMessage : ProtobufMessage
	{
		public string name;
		public int shownCount;
		public long avgTime;
		public long maxTime;
	}
}
