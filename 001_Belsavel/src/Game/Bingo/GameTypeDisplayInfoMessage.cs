/*
 * Protobuf message of localization keys for a game type's intro text.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Bingo
{
	public class GameTypeDisplayInfoMessage : ProtobufMessage
	{
		public string titleKey;
		public string subtitleKey;
		public string[] contentKeys;
	}
}
