/*
 * Supplies a hook value that replaces the power-up list with one of each known power-up while free
 * power-up mode is active, and otherwise returns the base list.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Game.PowerUps;

namespace Belsavel.Game
{
	public class FreePowerUpListHook : IHook<PowerUpManager, List<PowerUpAmount>>
	{
        private List<PowerUpAmount> _powerUpAmounts;

		/// <summary>
		/// Builds the list once from PowerUpManager.Instance, so power-ups added later are missing
		/// and every call shares this same list instance.
		/// </summary>
		public FreePowerUpListHook()
		{
			var allPowerUps = PowerUpManager.Instance.GetPowerUpList();
            _powerUpAmounts = new List<PowerUpAmount>();
            for(int i = 0; i < allPowerUps.Count; ++i) {
                _powerUpAmounts.Add(new PowerUpAmount(allPowerUps[i], 1));
            }
		}

		public List<PowerUpAmount> GetValue(PowerUpManager target, List<PowerUpAmount> baseValue)
		{
			if(FreePowerUpManagerFactory.GetManager().IsInFreePowerUpActive)
				return _powerUpAmounts;

			return baseValue;
		}        
	}
}
