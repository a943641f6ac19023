/*
 * Protobuf message holding the card cap schedule as an int-to-int map.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class CardCapScheduleMessage : ProtobufMessage
	{
		public IntToIntDictionaryMessage cardCapSchedule;
	}
}
