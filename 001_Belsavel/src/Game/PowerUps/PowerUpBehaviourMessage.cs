/*
 * One power-up behaviour: a behaviour string, an amount, a card count and multiplier, and a
 * special tile id.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpBehaviourMessage : ProtobufMessage
	{
		public string behaviour;
		public int amount;
		public int cardCount;
		public float cardMultiplier;
		public int specialTileId;
	}
}
