/*
 * Protobuf map from string keys to int values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.CurrencyShop
{
	public class GrantsItemForIapMessage : ProtobufMapMessage<string, int>
	{
	}
}
