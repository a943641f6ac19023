/*
 * Protobuf message type for a coin package; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.CurrencyShop
{
	public class CoinPackageMessage : ProtobufMessage
	{
	}
}
