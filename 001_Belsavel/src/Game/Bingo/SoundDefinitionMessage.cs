/*
 * Protobuf message naming a sound key, its file suffixes and whether plays may overlap.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class SoundDefinitionMessage : ProtobufMessage
	{
		public string key;
		public bool canOverlap;
		public string[] fileSuffixes;
	}
}
