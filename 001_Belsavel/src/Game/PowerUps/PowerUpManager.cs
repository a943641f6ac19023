using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.PowerUp;

namespace Belsavel.Game.PowerUps
{
	/// <summary>
	/// The power-ups defined on the server ("PowerUps") and how many of each the player holds. Each
	/// power-up is one item, so the player's amount is the count of that item in the user items.
	/// During a free power-up period the bingo queue sees one of every power-up and using one
	/// consumes nothing.
	/// </summary>
	public class PowerUpManager : Singleton<PowerUpManager>, IGameContextModel, IPowerUpHandler, IUserPowerUpListProvider
	{
		private const string kPowerUpListKey = "PowerUps";

		/// <summary>
		/// Raised after a power-up was collected or consumed, and when the power-up list changes.
		/// </summary>
		public static event Action PowerUpInventoryChanged = delegate { };

		private PowerUpList _powerUpList;
		private HookList<PowerUpManager, List<PowerUpAmount>> _userPowerUpListHooks = new HookList<PowerUpManager, List<PowerUpAmount>>();
		private ICriterion<PowerUpManager> _consumeCriterion = new CriterionConsumePowerUp();

		/// <summary>
		/// The player's items, where the power-up amounts are kept.
		/// </summary>
		private static IUserItemManager UserItems
		{
			get { return Singleton<AppUserItemManager>.Instance; }
		}

		public void InitGameContextModel(IGameContextController gcController)
		{
			_powerUpList = new PowerUpList(HandlePowerUpListUpdated);
			_powerUpList.InitGameContextModel(gcController, kPowerUpListKey, CacheDataType.SDV);
		}

		/// <summary>
		/// A new list each call, so callers may sort it.
		/// </summary>
		public List<IPowerUp> GetPowerUpList()
		{
			if (_powerUpList == null)
			{
				return new List<IPowerUp>();
			}
			return new List<IPowerUp>(_powerUpList.PowerUps);
		}

		/// <summary>
		/// Every power-up with the amount the player holds (zero included), as the bingo queue
		/// sees it: the free power-up hook may replace it.
		/// </summary>
		public List<PowerUpAmount> GetUserPowerUpList()
		{
			return _userPowerUpListHooks.Apply(this, GetUserPowerUpListDisplay());
		}

		/// <summary>
		/// Every power-up with the amount the player really holds, for the store's inventory.
		/// </summary>
		public List<PowerUpAmount> GetUserPowerUpListDisplay()
		{
			List<IPowerUp> powerUps = GetPowerUpList();
			List<PowerUpAmount> amounts = new List<PowerUpAmount>(powerUps.Count);
			for (int i = 0; i < powerUps.Count; i++)
			{
				amounts.Add(new PowerUpAmount(powerUps[i], GetUserPowerUpAmount(powerUps[i])));
			}
			return amounts;
		}

		public int GetTotalUserPowerUpAmount()
		{
			int total = 0;
			List<IPowerUp> powerUps = GetPowerUpList();
			for (int i = 0; i < powerUps.Count; i++)
			{
				total += GetUserPowerUpAmount(powerUps[i]);
			}
			return total;
		}

		/// <summary>
		/// Outside a free period takes one from the player's items; false when the id is unknown
		/// or the player has none. During a free period nothing is taken and the use counts.
		/// </summary>
		public bool ConsumePowerUp(int powerUpId)
		{
			IPowerUp powerUp = FindPowerUp(powerUpId);
			if (powerUp == null)
			{
				return false;
			}

			if (!_consumeCriterion.IsCriterionMet(this))
			{
				return true;
			}

			if (!UserItems.CanUnstore(powerUp.ItemId, 1) || !UserItems.Unstore(powerUp.ItemId, 1))
			{
				return false;
			}

			PowerUpInventoryChanged();
			return true;
		}

		/// <summary>
		/// Adds one of the power-up to the player's items; false when the id is unknown.
		/// </summary>
		public bool CollectPowerUp(int powerUpId)
		{
			IPowerUp powerUp = FindPowerUp(powerUpId);
			if (powerUp == null || !UserItems.Store(powerUp.ItemId, 1))
			{
				return false;
			}

			PowerUpInventoryChanged();
			return true;
		}

		public int GetWeightForPowerUp(IPowerUp powerUp)
		{
			return powerUp.PurchaseWeight;
		}

		private int GetUserPowerUpAmount(IPowerUp powerUp)
		{
			return UserItems.GetItemCount(powerUp.ItemId);
		}

		private IPowerUp FindPowerUp(int powerUpId)
		{
			if (_powerUpList == null)
			{
				return null;
			}
			for (int i = 0; i < _powerUpList.PowerUps.Count; i++)
			{
				if (_powerUpList.PowerUps[i].PowerUpId == powerUpId)
				{
					return _powerUpList.PowerUps[i];
				}
			}
			return null;
		}

		private void HandlePowerUpListUpdated()
		{
			// The free hook keeps the list it is built with, so it is built again for each list.
			_userPowerUpListHooks = new HookList<PowerUpManager, List<PowerUpAmount>>();
			_userPowerUpListHooks.AddHook(new FreePowerUpListHook());
			PowerUpInventoryChanged();
		}

		/// <summary>
		/// The server's power-up definitions.
		/// </summary>
		private class PowerUpList : GameContextModel<PowerUpListMessage>
		{
			private readonly Action _onUpdated;

			public PowerUpList(Action onUpdated)
			{
				_onUpdated = onUpdated;
				PowerUps = new List<IPowerUp>();
			}

			public List<IPowerUp> PowerUps { get; private set; }

			protected override void HandleDataUpdated(PowerUpListMessage data)
			{
				List<IPowerUp> powerUps = new List<IPowerUp>();
				if (data != null && data.values != null)
				{
					for (int i = 0; i < data.values.Length; i++)
					{
						if (data.values[i] != null)
						{
							powerUps.Add(new PowerUp(data.values[i]));
						}
					}
				}
				PowerUps = powerUps;
				_onUpdated();
			}
		}
	}
}
