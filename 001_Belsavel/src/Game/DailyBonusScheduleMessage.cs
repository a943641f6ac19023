using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class DailyBonusScheduleMessage : ProtobufMessage
	{
		public int[] keys;
		public int[] values;
	}
}
