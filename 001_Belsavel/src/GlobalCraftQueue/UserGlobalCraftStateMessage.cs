/*
 * Pairs a craft id with an int state value held in _state.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	public class UserGlobalCraftStateMessage : ProtobufMessage
	{
		public int craftId;
		public int _state;
	}
}
