using System.Collections.Generic;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpBehaviourPerLevelDictionaryMessage : ProtobufMapMessage<int, PowerUpBehaviourMessage>
	{
		/// <summary>
		/// The charge level to behaviour entries, as PowerUp walks them.
		/// </summary>
		public Dictionary<int, PowerUpBehaviourMessage>.Enumerator GetEnumerator()
		{
			return data.GetEnumerator();
		}
	}
}
