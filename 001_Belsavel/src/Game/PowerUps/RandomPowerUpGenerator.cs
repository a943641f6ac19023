/*
 * Chooses power-ups by weight for a purchase and can grant them through an IPowerUpHandler. No
 * random number generator is used. Each pick hashes the caller's base string plus a per-pick index
 * with a seed, using MathUtils.ComputeHash. That hash is then mapped onto the cumulative weights
 * of the handler's power-ups, sorted by id. GenerateAndStorePowerUps adds a grant step on top of
 * GeneratePowerUps.
 */
#region using directives

using System.Collections.Generic;

using Belsavel.Core;

#endregion


namespace Belsavel.Game.PowerUps
{
    public class RandomPowerUpGenerator : IPowerUpGenerator
    {
        private const string kFeatureName = "PowerUpGeneration";
        private int _randomSeed;

        #region Constructors

        /// <summary>
        /// Falls back to the static DefaultPowerUpHandler at construction, so setting that default
        /// later does not change generators already built. A null handler makes CanGeneratePowerUp
        /// return false.
        /// </summary>
        private IPowerUpHandler _powerUpHandler;

        public RandomPowerUpGenerator(int randomSeed = 0, IPowerUpHandler powerUpHandler = null)
        {
            _randomSeed = randomSeed;
            _powerUpHandler = powerUpHandler ?? DefaultPowerUpHandler;
        }

        #endregion

        #region Public

        public static IPowerUpHandler DefaultPowerUpHandler { get; set; }
        /// <summary>
        /// A seed of 0 means unset. The first read replaces it with the current user's id from the
        /// game context and keeps that value.
        /// </summary>
        private int RandomSeed
        {
            get
            {
                if (_randomSeed == 0)
                {
                    _randomSeed = GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance.UserInfo.id;
                }
                return _randomSeed;
            }
        }

        /// <summary>
        /// Returns true only when a handler exists, its list is not empty, and the running weight
        /// becomes positive. The loop stops at the first positive running total; weights 0, 0 and 4
        /// stop at the third power-up.
        /// </summary>
        public bool CanGeneratePowerUp()
        {
            if(_powerUpHandler == null)
            {
                return false;
            }

            List<IPowerUp> sortedPowerUps = _powerUpHandler.GetPowerUpList();

            if(sortedPowerUps.Count == 0)
            {
                return false;
            }

            int totalWeight = 0;
            for (int i = 0; i < sortedPowerUps.Count; i++)
            {
                IPowerUp powerUp = (sortedPowerUps)[i];
                totalWeight += _powerUpHandler.GetWeightForPowerUp(powerUp);
                if(totalWeight > 0)
                {
                    break;
                }
            }

            if(totalWeight <= 0)
            {
                return false;
            }

            return true;
        }

        public Dictionary<int, int> GeneratePowerUps(string hashBase, int rewardAmount)
        {
            if (!CanGeneratePowerUp())
            {
                return new Dictionary<int, int>();
            }

            // The sum over all power-ups sets the range for every pick. Sorting by id fixes the
            // order in which the cumulative weights are walked.
            int totalWeight = SumPowerUpWeights();

            List<IPowerUp> sortedPowerUps = _powerUpHandler.GetPowerUpList();
            sortedPowerUps.Sort(PowerUpIdComparer.Comparer);

            Dictionary<int, int> generatedPowerUps = new Dictionary<int, int>();

            for(int i = 0; i < rewardAmount; i++)
            {
                // The index suffix gives each pick its own hash input; base abc yields abc:0,
                // abc:1 and so on.
                string hash = string.Format("{0}:{1}",hashBase, i);
                int computedValue = MathUtils.ComputeHash(hash, RandomSeed);
                IPowerUp powerUpSelected = SelectPowerUp(computedValue,totalWeight, sortedPowerUps);
                // Counts accumulate per id, with an absent id starting from 0. Two picks of one
                // power-up therefore give a single entry with value 2.
                int countForPowerUp = generatedPowerUps.GetValueOrDefault(powerUpSelected.PowerUpId);
                generatedPowerUps[powerUpSelected.PowerUpId] = countForPowerUp + 1;
            }
            return generatedPowerUps;
        }

        public Dictionary<int, int> GenerateAndStorePowerUps(string hashBase, int rewardAmount)
        {
            Dictionary<int, int> powerUpsGenerated = GeneratePowerUps(hashBase, rewardAmount);

            foreach (KeyValuePair<int, int> idCountPaiir in powerUpsGenerated)
            {
                // CollectPowerUp is called once per unit, so a count of 3 means three calls.
                for (int j = 0; j < idCountPaiir.Value; j++)
                {
                    _powerUpHandler.CollectPowerUp(idCountPaiir.Key);
                }
            }
            return powerUpsGenerated;
        }

        /// <summary>
        /// Example with weights 2, 3 and 5 in id order, total 10. A hash of -7 gives a remainder of
        /// -7, which is shifted to 3. The running totals are 2, then 5, and since 3 is less than 5
        /// the second power-up is selected. NullPowerUp.Instance is returned only when no running
        /// total exceeds the value.
        /// </summary>
        public IPowerUp SelectPowerUp(int hash, int totalWeight, List<IPowerUp> sortedPowerUps)
        {
            // A negative hash gives a negative remainder, which is shifted up by totalWeight so
            // the value always lies in 0 to totalWeight - 1.
            int randomValueWithinWeight = hash % totalWeight;
            if (randomValueWithinWeight < 0)
            {
                randomValueWithinWeight += totalWeight;
            }
            int weightSoFar = 0;
            for (int i = 0; i < sortedPowerUps.Count; i++)
            {
                IPowerUp powerUp = sortedPowerUps[i];
                weightSoFar += _powerUpHandler.GetWeightForPowerUp(powerUp);

                if (randomValueWithinWeight < weightSoFar)
                {
                    return powerUp;
                }
            }
            return NullPowerUp.Instance;
        }

        #endregion

        #region private functions

        private int SumPowerUpWeights()
        {
            List<IPowerUp> powerUps = _powerUpHandler.GetPowerUpList();

            int totalWeight = 0;
            for (int i = 0; i < powerUps.Count; i++)
            {
                IPowerUp powerUp = (powerUps)[i];
                totalWeight += _powerUpHandler.GetWeightForPowerUp(powerUp);
            }

            return totalWeight;
        }

        #endregion

    }
}
