/*
 * Checks that MysteryBoxPayoutPool picks a payout by weight, using the hash provider. The same
 * BaseHash gives the same pick on repeated calls, and a weight-0 payout is never picked. A pool
 * whose weights are all zero returns the shared NullMysteryBoxPayout. The stubs carry only an id
 * and weight per payout, plus a settable BaseHash and a fixed seed.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.MysteryBox;
using Belsavel.Game.MysteryBox.Internal;
using Belsavel.Game.Rewards;
using Belsavel.Rewards;
using Xunit;

namespace Belsavel.Tests.MysteryBox
{
	public class MysteryBoxPayoutPoolTests
	{
		/// <summary>
		/// Stub payout whose only varying data are its id and weight; it has a reward but applies
		/// none.
		/// </summary>
		class Payout : IMysteryBoxPayout
		{
			public Payout(int id, int weight) { PayoutId = id; Weight = weight; }
			public int Weight { get; private set; }
			public int PayoutId { get; private set; }
			public IAppRewardDescriptor AppliedRewardDescriptor { get { return null; } }
			public bool HasReward { get { return true; } }
			public string RewardDisplayImage { get { return ""; } }
			public int RewardDisplayAmount { get { return 0; } }
			public List<IReward> Apply() { return new List<IReward>(); }
		}

		class Hash : IHashProvider
		{
			public string BaseHash { get; set; }
			/// <summary>
			/// The seed is fixed, so between plays the pick can vary only with BaseHash.
			/// </summary>
			public int RandomSeed { get { return 7; } }
		}

		[Fact]
		public void ThePlayersHashPicksTheSamePayoutEveryTimeAndNeverAWeightlessOne()
		{
			var hash = new Hash { BaseHash = "mob:3" };
			// Payout 1 has weight 0, leaving 2 and 3 to share the total weight of 10 equally.
			var pool = new MysteryBoxPayoutPool(new[] { new Payout(1, 0), new Payout(2, 5), new Payout(3, 5) }, hash);

			var picks = new HashSet<int>();
			for (int play = 0; play < 20; play++)
			{
				// A new BaseHash for each play spreads the picks, and twenty hashes are expected
				// to reach both weighted payouts.
				hash.BaseHash = "mob:" + play;
				int first = pool.SelectMysteryBoxPayout().PayoutId;
				// A second call with the same hash must repeat the pick, so selecting holds no
				// state that advances between calls.
				Assert.Equal(first, pool.SelectMysteryBoxPayout().PayoutId);
				picks.Add(first);
			}
			Assert.Equal(new HashSet<int> { 2, 3 }, picks);
		}

		[Fact]
		public void APoolWithNoWeightGivesTheNullPayout()
		{
			// The total weight is 0, so there is nothing to pick from.
			var pool = new MysteryBoxPayoutPool(new[] { new Payout(1, 0) }, new Hash { BaseHash = "x" });

			Assert.Same(NullMysteryBoxPayout.Instance, pool.SelectMysteryBoxPayout());
		}
	}
}
