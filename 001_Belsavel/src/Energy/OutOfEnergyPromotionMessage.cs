/*
 * Protobuf message type for an out-of-energy promotion; no fields.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Energy
{
	public class OutOfEnergyPromotionMessage : ProtobufMessage
	{
	}
}
