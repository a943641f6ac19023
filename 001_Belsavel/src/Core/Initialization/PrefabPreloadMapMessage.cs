/*
 * Protobuf map message from string keys to PrefabPreloadInfoMessage values, adding nothing to its
 * base.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Core.Initialization
{
	public class PrefabPreloadMapMessage : ProtobufMapMessage<string, PrefabPreloadInfoMessage>
	{
	}
}
