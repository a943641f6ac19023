/*
 * Keeps two game-context models: the currency catalogue and the user's amounts, where the nested
 * UserCurrencyList pushes every user update into SetUserAmounts. InitGameContextModel must run
 * before any data or updates arrive, and until then GetCurrency returns null. Amount objects are
 * created lazily by GetUserCurrency and kept in both a dictionary and an ordered list. Spending
 * always checks affordability first and then mutates the stored amounts. Every update replaces all
 * stored objects, so amounts handed out earlier stop being the live ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Currency
{
	/// <summary>
	/// The game's currencies and the player's amounts of each. The currencies come from the
	/// "GameCurrencyList" game-context data, with their names, where a currency's id is its place in the list; the
	/// player's amounts come from "UserGameCurrencyList" and are replaced on each update of it. A
	/// currency the player has none of reads as zero. Every spend, gain and update tells
	/// OnUserCurrencyChanged the ids that changed.
	/// </summary>
	public class CurrencyManager : ICurrencyManager, IGameContextModel, IDisposable
	{
		/// <summary>
		/// Holds the same objects as _userAmountList; this dictionary is for lookup by currency id.
		/// </summary>
		private readonly Dictionary<int, ICurrencyAmount> _userAmounts = new Dictionary<int, ICurrencyAmount>();
		/// <summary>
		/// Ordered view of the amounts for GetUserCurrencyList; each id appears once, in the order
		/// it was first added.
		/// </summary>
		private readonly List<ICurrencyAmount> _userAmountList = new List<ICurrencyAmount>();
		private readonly GameContextModel<GameCurrencyListMessage> _currencies = new GameContextModel<GameCurrencyListMessage>();
		/// <summary>
		/// Null until InitGameContextModel runs, and set back to null by Dispose.
		/// </summary>
		private UserCurrencyList _userCurrencies;

		public CurrencyManager()
		{
			OnUserCurrencyChanged = new S8Event<HashSet<int>>();
		}

		public S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }

		public void InitGameContextModel(IGameContextController gcController)
		{
			_currencies.InitGameContextModel(gcController, "GameCurrencyList", CacheDataType.System, true);
			// The nested model keeps a reference to this manager so its update handler can call
			// SetUserAmounts.
			_userCurrencies = new UserCurrencyList(this);
			_userCurrencies.InitGameContextModel(gcController, "UserGameCurrencyList", CacheDataType.User, true);
		}

		public IEnumerable<ICurrency> GetAvailableCurrencies()
		{
			var currencies = new List<ICurrency>();
			GameCurrencyListMessage data = _currencies.Data;
			if (data != null && data.values != null)
			{
				// The loop index is used as the currency id, so ids run from 0 to Length - 1.
				for (int id = 0; id < data.values.Length; id++)
				{
					currencies.Add(GetCurrency(id));
				}
			}
			return currencies;
		}

		/// <summary>
		/// Null for an id the list does not have.
		/// </summary>
		public ICurrency GetCurrency(int currencyId)
		{
			GameCurrencyListMessage data = _currencies.Data;
			if (data == null || data.values == null || currencyId < 0 || currencyId >= data.values.Length)
			{
				return null;
			}
			// A new GameCurrency is built on every call; a null name becomes the empty string.
			return new GameCurrency(data.values[currencyId], currencyId, data.values[currencyId].name ?? string.Empty);
		}

		public ICurrencyAmount GetUserCurrency(int currencyId)
		{
			ICurrencyAmount amount;
			// A missing id gets a zero amount that is stored. For example, GetUserCurrency(7) with
			// no entry adds a 0 amount for 7, later calls return that same object, and it appears
			// in GetUserCurrencyList. Affordability checks therefore add entries as a side effect.
			if (!_userAmounts.TryGetValue(currencyId, out amount))
			{
				amount = new GameCurrencyAmount(currencyId, 0);
				_userAmounts[currencyId] = amount;
				_userAmountList.Add(amount);
			}
			return amount;
		}

		public ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList()
		{
			return _userAmountList.AsReadOnly();
		}

		public bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId)
		{
			ICurrencyAmount[] amounts = cost.CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
			{
				if (amounts[i].CurrencyId == currencyId)
				{
					// Only the first entry for that currency in the cost is checked. A cost with
					// no entry for the currency returns false.
					return GetUserCurrency(currencyId).CanSpend(amounts[i]);
				}
			}
			return false;
		}

		public bool CheckIfUserCanAffordAll(ICurrencyCost cost)
		{
			ICurrencyAmount[] amounts = cost.CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
			{
				// Each amount is checked on its own against the balance. An empty cost passes and
				// returns true.
				if (!GetUserCurrency(amounts[i].CurrencyId).CanSpend(amounts[i]))
				{
					return false;
				}
			}
			return true;
		}

		public bool SpendCurrency(ICurrencyCost cost, int currencyId)
		{
			if (!CheckIfUserCanAfford(cost, currencyId))
			{
				return false;
			}
			ICurrencyAmount[] amounts = cost.CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
			{
				if (amounts[i].CurrencyId == currencyId)
				{
					// Only the first matching entry is spent; the break stops after it.
					GetUserCurrency(currencyId).Spend(amounts[i]);
					break;
				}
			}
			RaiseChanged(new HashSet<int> { currencyId });
			return true;
		}

		/// <summary>
		/// Spends nothing unless every amount can be paid.
		/// </summary>
		public bool SpendAllCurrency(ICurrencyCost cost)
		{
			if (!CheckIfUserCanAffordAll(cost))
			{
				return false;
			}
			var changed = new HashSet<int>();
			ICurrencyAmount[] amounts = cost.CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
			{
				// Each amount is spent in order. A currency that appears twice is spent twice, but
				// its id is reported once because changed is a set.
				GetUserCurrency(amounts[i].CurrencyId).Spend(amounts[i]);
				changed.Add(amounts[i].CurrencyId);
			}
			RaiseChanged(changed);
			return true;
		}

		public bool GainCurrency(ICurrencyReward currencyReward)
		{
			var changed = new HashSet<int>();
			// Amounts whose Gain fails don't stop the loop. Successful gains stay applied, only
			// those ids are reported, and the method returns false.
			bool gained = true;
			ICurrencyAmount[] amounts = currencyReward.CurrencyAmounts;
			for (int i = 0; i < amounts.Length; i++)
			{
				if (GetUserCurrency(amounts[i].CurrencyId).Gain(amounts[i]))
				{
					changed.Add(amounts[i].CurrencyId);
				}
				else
				{
					gained = false;
				}
			}
			RaiseChanged(changed);
			return gained;
		}

		public bool GainCurrency(ICurrencyAmount currencyAmount)
		{
			if (!GetUserCurrency(currencyAmount.CurrencyId).Gain(currencyAmount))
			{
				return false;
			}
			RaiseChanged(new HashSet<int> { currencyAmount.CurrencyId });
			return true;
		}

		public void Dispose()
		{
			_currencies.Dispose();
			if (_userCurrencies != null)
			{
				_userCurrencies.Dispose();
				_userCurrencies = null;
			}
		}

		private void SetUserAmounts(UserGameCurrencyListMessage data)
		{
			// Starting with every old id means a currency missing from the new data is still
			// reported as changed. For example, old ids {1,2} and new data {2,3} report {1,2,3}.
			var changed = new HashSet<int>(_userAmounts.Keys);
			_userAmounts.Clear();
			_userAmountList.Clear();
			if (data != null && data.values != null)
			{
				for (int i = 0; i < data.values.Length; i++)
				{
					GameCurrencyAmountMessage message = data.values[i];
					var amount = new GameCurrencyAmount(message.currencyId, message.amount);
					// The maps were just cleared, so this only finds an id repeated within the
					// same data. The later entry replaces the earlier one in the earlier one's
					// list slot.
					if (!_userAmounts.ContainsKey(message.currencyId))
					{
						_userAmountList.Add(amount);
					}
					else
					{
						_userAmountList[_userAmountList.IndexOf(_userAmounts[message.currencyId])] = amount;
					}
					_userAmounts[message.currencyId] = amount;
					changed.Add(message.currencyId);
				}
			}
			RaiseChanged(changed);
		}

		private void RaiseChanged(HashSet<int> currencyIds)
		{
			// Empty sets are not sent, so a spend or gain that changed nothing fires no event.
			if (currencyIds.Count > 0)
			{
				OnUserCurrencyChanged.Invoke(currencyIds);
			}
		}

		/// <summary>
		/// Routes each data update of "UserGameCurrencyList" to the owning manager.
		/// </summary>
		private class UserCurrencyList : GameContextModel<UserGameCurrencyListMessage>
		{
			private readonly CurrencyManager _manager;

			public UserCurrencyList(CurrencyManager manager)
			{
				_manager = manager;
			}

			protected override void HandleDataUpdated(UserGameCurrencyListMessage data)
			{
				_manager.SetUserAmounts(data);
			}
		}
	}
}
