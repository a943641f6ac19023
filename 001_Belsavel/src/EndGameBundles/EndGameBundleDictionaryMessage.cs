/*
 * Protobuf map from int keys to EndGameBundleInfoMessage values; no added members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.EndGameBundles
{
	public class EndGameBundleDictionaryMessage : ProtobufMapMessage<int, EndGameBundleInfoMessage>
	{
	}
}
