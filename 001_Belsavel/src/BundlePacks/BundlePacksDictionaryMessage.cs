/*
 * Maps int keys to BundlePackMessage values through ProtobufMapMessage and adds no members.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.BundlePacks
{
	public class BundlePacksDictionaryMessage : ProtobufMapMessage<int, BundlePackMessage>
	{
	}
}
