/*
 * Protobuf map from int keys to CoinPackageMessage values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.CurrencyShop
{
	public class CoinPackageDictionaryMessage : ProtobufMapMessage<int, CoinPackageMessage>
	{
	}
}
