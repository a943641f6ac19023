/*
 * One power-up: ids, name, description key, two thumbnails, a purchase weight and its behaviours
 * per level.
 */
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.PowerUps
{
	public class PowerUpMessage : ProtobufMessage
	{
		public int powerUpId;
		public int itemId;
		public string name;
		public string descriptionKey;
		public string thumbnail;
		public string storeThumbnail;
		public int purchaseWeight;
		public PowerUpBehaviourPerLevelDictionaryMessage powerUpBehavioursPerLevel;
	}
}
