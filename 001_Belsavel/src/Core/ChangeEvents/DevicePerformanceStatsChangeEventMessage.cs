using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DevicePerformanceStatsChangeEventMessage : ProtobufMessage
	{
		public ChangeEventMessage ChangeEventMessage;
		public float averageFrameRate;
		public float frameRateDeviation;
		public int numberOfSamples;
		public int zoomLevel;

		public DevicePerformanceStatsChangeEventMessage()
		{
			ChangeEventMessage = new ChangeEventMessage();
		}
	}
}
