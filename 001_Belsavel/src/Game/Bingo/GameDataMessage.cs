/*
 * Protobuf message with one game's server data: cards, ball train, simulated rivals, wait time,
 * special tile overrides, chest payouts and collection rewards.
 */
using Belsavel.Core.Protobuf;
using Belsavel.Game.Collectibles;
using Belsavel.Game.MysteryChest;

namespace Belsavel.Game.Bingo
{
	public class GameDataMessage : ProtobufMessage
	{
		public GameCardMessage[] cards;
		public int[] ballTrain;
		public SimulatedPlayersInformationMessage simulatedPlayersInformation;
		public float waitTime;
		public SpecialTileListMessage specialTileOverrideList;
		public MysteryChestPayoutListMessage mysteryChestPayoutList;
		public CollectionRewardListMessage collectionRewards;
	}
}
