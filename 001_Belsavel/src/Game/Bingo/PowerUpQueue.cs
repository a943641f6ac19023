using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.LorreNo;
using Belsavel.Game.PowerUp;
using Belsavel.Game.PowerUps;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// PowerUpQueue holds the valid power ups, and chooses a new active power up immediately after it has been used.
    /// </summary>
    public class PowerUpQueue : IPowerUpQueue
    {
        private IBingoPowerUp _cachedActivePowerUp;
        private int? _cachedAvailablePowerUpAmount;

        /// <summary>
        /// The active power up is the power up at the _activePowerUpIndex and always refers to that power up
        /// until it is used.
        /// </summary>
        private int _activePowerUpIndex;

        /// <summary>
        /// List of power up amounts that are payable and not blacklisted
        /// </summary>
        private List<PowerUpAmount> _userValidPowerUpAmounts = new List<PowerUpAmount>();

        /// <summary>
        /// HashSet of the IDs of powerups that should not be in the queue.
        /// </summary>
        private HashSet<int> _blacklistedPowerUps = new HashSet<int>();

        private IUserPowerUpListProvider _powerUpListProvider;

        /// <summary>
        /// Creates the power up queue and builds the initial queue.
        /// </summary>
        /// <param name="powerUpListProvider">Power up list provider.</param>
        public PowerUpQueue(IUserPowerUpListProvider powerUpListProvider)
        {
            _powerUpListProvider = powerUpListProvider;
            this.BuildQueue();
        }

        /// <summary>
        /// Gets the active power up.
        /// </summary>
        public IBingoPowerUp ActivePowerUp
        {
            get
            {
                // An empty valid list always yields the null power-up, even if a cached value
                // remains.
                if (_userValidPowerUpAmounts.IsEmpty())
                    return NullBingoPowerUp.Instance;

                if (_cachedActivePowerUp == null)
                {
                    // can use indexer directly since we built off a list and not off a dictionary.
                    var powerUpAmount = _userValidPowerUpAmounts[_activePowerUpIndex];
                    _cachedActivePowerUp = new BingoPowerUp(powerUpAmount.powerUp);
                }

                return _cachedActivePowerUp;
            }
        }

        /// <summary>
        /// Gets the amount of power ups the player has available.
        /// </summary>
        public int AvailablePowerUpAmount {
            get
            {
                if (_userValidPowerUpAmounts.IsEmpty())
                    return 0;

                if (_cachedAvailablePowerUpAmount == null)
                    _cachedAvailablePowerUpAmount = _userValidPowerUpAmounts.Sum(poweUpAmount => poweUpAmount.amount);

                return _cachedAvailablePowerUpAmount.Value;
            }
        }

        public void SetDisabledPowerUps(int[] disabledPowerUps)
        {
            _blacklistedPowerUps.Clear();

            if (disabledPowerUps == null)
            {
                return;
            }

            // A null array returns before this point, so clearing the blacklist does not rebuild
            // the queue, and the old queue stays in use until the next rebuild.
            _blacklistedPowerUps = new HashSet<int>(disabledPowerUps);

            this.BuildQueue();
        }

        /// <summary>
        /// Starts the power up queue.
        /// </summary>
        private void BuildQueue()
        {
            // Reset clears both caches and the index before the list is rebuilt, so no stale
            // choice from the previous list survives.
            this.Reset();
            this.RefreshUserValidPowerUps();
            this.ChooseNewActivePowerUp();
        }

        /// <summary>
        /// Handles the power up being used. This refreshes the valid power ups and chooses
        /// a new active power up.
        /// </summary>
        public void HandlePowerUpUsed()
        {
            // Unlike BuildQueue there is no Reset here; RefreshUserValidPowerUps clears the amount
            // cache and ChooseNewActivePowerUp clears the active power-up cache.
            this.RefreshUserValidPowerUps();
            this.ChooseNewActivePowerUp();
        }

        /// <summary>
        /// Handles the power up inventory changed.
        /// </summary>
        public void HandlePowerUpInventoryChanged()
        {
            this.BuildQueue();
        }

        /// <summary>
        /// Handles the game ended.
        /// </summary>
        public void HandleGameEnded()
        {
            this.BuildQueue();
        }

        /// <summary>
        /// Clears the power up queue.
        /// </summary>
        public void Reset()
        {
            _userValidPowerUpAmounts.Clear();
            _activePowerUpIndex = 0;
            _cachedActivePowerUp = null;
            _cachedAvailablePowerUpAmount = null;
        }

        /// <summary>
        /// Invalidates and refreshes the valid power ups.
        /// Valid power ups are powerups that are not blacklisted and have an amount greater than 0
        /// </summary>
        private void RefreshUserValidPowerUps()
        {
            // Keeps only power-ups that are not blacklisted and have an amount above zero.
            _userValidPowerUpAmounts = _powerUpListProvider.GetUserPowerUpList().Where(
                powerUpAmount => !_blacklistedPowerUps.Contains(powerUpAmount.powerUp.PowerUpId) && powerUpAmount.amount > 0
            );

            _cachedAvailablePowerUpAmount = null;
        }

        /// <summary>
        /// Invalidates the cache for the Active Power-up and generates a new random power-up.
        /// </summary>
        private void ChooseNewActivePowerUp()
        {
            // The integer Random.Range excludes the upper bound, so with an empty list this is 0
            // and ActivePowerUp falls back to the null power-up.
            _activePowerUpIndex = Random.Range(0, _userValidPowerUpAmounts.Count);
            _cachedActivePowerUp = null;
        }
    }
}
