/*
 * Holds one frame rate sample: average, minimum and spread of FPS, plus draw call and batch
 * counts, all stored as float.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.PerformanceTracking.ChangeEvents
{
	public class FPSSampleMessage : ProtobufMessage
	{
		public float fpsAvg;
		public float fpsMin;
		public float fpsStdDeviation;
		public float drawCallCount;
		public float batchCount;
	}
}
