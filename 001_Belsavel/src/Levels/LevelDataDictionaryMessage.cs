/*
 * A protobuf map from int keys to LevelDataMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
	public class LevelDataDictionaryMessage : ProtobufMapMessage<int, LevelDataMessage>
	{
	}
}
