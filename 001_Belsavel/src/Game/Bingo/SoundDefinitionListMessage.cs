/*
 * Protobuf message holding the list of sound definitions for the game.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class SoundDefinitionListMessage : ProtobufMessage
	{
		public SoundDefinitionMessage[] soundDefinitions;
	}
}
