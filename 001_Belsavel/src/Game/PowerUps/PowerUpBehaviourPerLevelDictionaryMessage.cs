using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpBehaviourPerLevelDictionaryMessage : ProtobufMessage
	{
		public int[] keys;
		public PowerUpBehaviourMessage[] values;

		/// <summary>
		/// Called by the type model before it writes keys and values.
		/// </summary>
		public void BeforeProtbufSerialize()
		{
		}

		/// <summary>
		/// Called by the type model after it reads keys and values.
		/// </summary>
		public void AfterProtobufDeserialize()
		{
		}
	}
}
