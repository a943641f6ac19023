/*
 * Describes one world: its id, minimum level, tournament, special and enabled flags, and
 * collection display order.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game
{
	public class WorldMessage : ProtobufMessage
	{
		public int worldId;
		public int minLevel;
		public bool isTournament;
		public bool isSpecial;
		public bool isEnabled;
		public int collectionDisplayOrder;
	}
}
