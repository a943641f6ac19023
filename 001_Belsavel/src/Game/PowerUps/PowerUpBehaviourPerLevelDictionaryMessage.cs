using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpBehaviourPerLevelDictionaryMessage : ProtobufMessage
	{
		public int[] keys;
		public PowerUpBehaviourMessage[] values;
	}
}
