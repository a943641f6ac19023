/*
 * Holds a stall count together with the average, maximum and standard deviation of stalls.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
	public class StallSampleMessage : ProtobufMessage
	{
		public int stalls;
		public float stallsAvg;
		public float stallsMax;
		public float stallsStdDeviation;
	}
}
