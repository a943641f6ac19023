using Belsavel.Core;

namespace Belsavel.Game.MysteryChest
{
	/// <summary>
	/// Mystery chest payout is a reward weighted against an opening of a mystery chest.
	/// </summary>
	public class MysteryChestPayout : IMysteryChestPayout, IWeightedObject
	{
		public MysteryChestPayout( MysteryChestPayoutMessage message )
		{
			Weight = message.weight;
			// A reward message with no recognised reward gives a NullMysteryChestPayoutReward, not
			// null.
			Reward = MysteryChestPayoutRewardFactory.MakePayoutRewardWithMessage( message.rewardMessage );
		}

		/// <summary>
		/// The weight of this payout being received when opening a mystery chest.
		/// IWeightedObject
		/// </summary>
		public int Weight { get; private set; }

		/// <summary>
		/// The actual reward perceived on mystery chest opening.
		/// </summary>
		public IMysteryChestPayoutReward Reward { get; private set; }
	}
}
