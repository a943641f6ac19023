/*
 * Reward holding a count of tournament power-ups: Apply does nothing, only the sprite name is set,
 * the other display strings are empty, and Add merges two such rewards by count.
 */
using Belsavel.Rewards;

namespace Belsavel.Game.Tournament
{
    public class TournamentPowerUpReward : IReward
    {
        private int _count;

        public TournamentPowerUpReward(int count)
        {
            _count = count;
        }

        public void Apply()
        {
        }

        /// <summary>
        /// Returns NullReward.Instance when the other reward is not a power-up reward or has a
        /// negative count; otherwise a new reward with the summed count, e.g. 2 + 3 gives 5,
        /// leaving both inputs unchanged.
        /// </summary>
        public IReward Add(IReward otherReward)
        {
            TournamentPowerUpReward otherRewardCoins = otherReward as TournamentPowerUpReward;
            if (otherRewardCoins == null)
            {
                return NullReward.Instance;
            }

            if (otherReward.Count() < 0)
            {
                return NullReward.Instance;
            }

            TournamentPowerUpReward totalCoins = new TournamentPowerUpReward(this.Count() + otherReward.Count());
            return totalCoins;
        }

        public string DisplaySpriteName()
        {
            return "boost_crate_tournament_reward.png";
        }

        public string DisplayInteractiveSpriteName()
        {
            return string.Empty;
        }

		public string DisplayText()
		{
			return string.Empty;
		}

        public string DisplayPrefabName()
        {
            return string.Empty;
        }

        public string DisplayValueKey()
        {
            return string.Empty;
        }

        public int Count()
        {
            return _count;
        }

        public string InteractiveSoundName
        {
            get;
            set;
        }

        public string DisplaySpriteNameLarge
        {
            get;
            set;
        }
    }
}
