/*
 * Protobuf message type for end-game bundle info; no fields of its own.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.EndGameBundles
{
	public class EndGameBundleInfoMessage : ProtobufMessage
	{
	}
}
