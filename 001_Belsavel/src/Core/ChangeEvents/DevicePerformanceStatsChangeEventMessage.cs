/*
 * Carries an average frame rate, a deviation, a sample count and a zoom level. All four start at
 * zero, and the constructor creates only the ChangeEventMessage.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.ChangeEvents
{
	public class DevicePerformanceStatsChangeEventMessage : ProtobufMessage, IChangeEvent
	{
		public ChangeEventMessage ChangeEventMessage;

		ChangeEventMessage IChangeEvent.ChangeEventMessage
		{
			get { return ChangeEventMessage; }
		}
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
