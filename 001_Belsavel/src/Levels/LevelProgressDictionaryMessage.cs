/*
 * A protobuf map from int keys to LevelProgressMessage values.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Levels
{
	public class LevelProgressDictionaryMessage : ProtobufMapMessage<int, LevelProgressMessage>
	{
	}
}
