/*
 * Declares the item grant schedules protobuf message; it has no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Items
{
	public class ItemGrantSchedulesMessage : ProtobufMessage
	{
	}
}
