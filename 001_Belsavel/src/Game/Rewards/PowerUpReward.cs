/*
 * A reward holding a list of power-up id and quantity pairs. Apply collects each power-up once per
 * unit of its quantity. Add merges two power-up rewards into a new one, and the display members
 * return fixed values.
 */
using System.Collections.Generic;
using Belsavel.Game.PowerUps;
using Belsavel.Game.Rewards;
using Belsavel.Core;
using Belsavel.Rewards;
using Belsavel.LorreNo;

namespace Belsavel.Game.Rewards
{
	public class PowerUpReward : IReward
	{
		private const string kPowerUpRewardThumbnail = "icon_powerup.png";

		/// <summary>
		/// Delegates to the id-and-quantity constructor.
		/// </summary>
		public PowerUpReward(PowerUpQuantity powerUpQuantity) : this(powerUpQuantity.PowerUpId, powerUpQuantity.Quantity) { }

		private List<PowerUpQuantity> _powerUps = new List<PowerUpQuantity>();

		public PowerUpReward(int powerUpId, int quantity)
		{
			var powerUp = new PowerUpQuantity(powerUpId, quantity);
			_powerUps.Add(powerUp);
		}
		
		public PowerUpReward(IList<PowerUpQuantity> powerUpQuantities)
		{
			for (int i = 0; i < powerUpQuantities.Count; ++i)
			{
				var powerUp = new PowerUpQuantity(powerUpQuantities[i].PowerUpId, powerUpQuantities[i].Quantity);
				_powerUps.Add(powerUp);
			}
		}

		public void Apply()
		{
			for (int i = 0; i < _powerUps.Count; ++i)
			{
				// An entry with id 3 and quantity 2 calls CollectPowerUp(3) twice; a quantity of
				// zero or less calls nothing.
				for (int j = 0; j < _powerUps[i].Quantity; ++j)
				{
					PowerUpManager.Instance.CollectPowerUp(_powerUps[i].PowerUpId);
				}
			}
		}

		public IReward Add(IReward otherReward)
		{
			// Any reward that is not a PowerUpReward gives null. Otherwise a new reward holds both
			// lists concatenated, with repeated ids kept as separate entries, and neither input is
			// changed.
			var otherPowerUpReward = otherReward as PowerUpReward;
			if (otherPowerUpReward == null)
			{
				return null;
			}

			List<PowerUpQuantity> combined = new List<PowerUpQuantity>(_powerUps);
			combined.AddRange(otherPowerUpReward._powerUps);
			return new PowerUpReward(combined);
		}

		public string DisplaySpriteName()
		{
			return kPowerUpRewardThumbnail;
		}
		
		public string DisplaySpriteNameLarge { get; set; }

		public string DisplayInteractiveSpriteName()
		{
			return kPowerUpRewardThumbnail;
		}

		public string DisplayText()
		{
			return AppStrings.Instance.StringForKey("POWERUP_REWARD:TEXT");
		}

		public string DisplayPrefabName()
		{
			return string.Empty;
		}

		public string DisplayValueKey()
		{
			return "TOTAL_POWER_UPS_KEY";
		}

		public int Count()
		{
			// Counts total units across entries; entries (3, 2) and (5, 1) give 3.
			return _powerUps.Sum(powerUpQuantity => powerUpQuantity.Quantity);
		}

		public string InteractiveSoundName { get; set; }
	}
}
