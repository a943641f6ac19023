/*
 * Stands in for the currency manager during the tutorial with fixed balances and no bookkeeping.
 * Keys read as 1 and tickets as 30, and only tickets get a currency definition, with a ticket
 * icon. Other lookups log the calling method and return null. Every affordability, spend and gain
 * call returns true without changing any balance.
 */
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Currency;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Belsavel.Game.Bingo
{
	public class TutorialCurrencyManager : ICurrencyManager {
		
		public TutorialCurrencyManager() {
			// Created up front so subscribers can attach without a null check.
			OnUserCurrencyChanged = new S8Event<HashSet<int>>();
		}
		
		public S8Event<HashSet<int>> OnUserCurrencyChanged { get; set; }
		
		public IEnumerable<ICurrency> GetAvailableCurrencies() {
			S8Debug.LogMethod();
			return null;
		}
		
		public ICurrency GetCurrency(int currencyId) {
			if(currencyId == AppConstants.Instance.TicketsCurrencyId)
			{
				GameCurrencyMessage gameCurrencyMessage = new GameCurrencyMessage();
				gameCurrencyMessage.displayImage = "icon_ticket.png";

				return new GameCurrency(gameCurrencyMessage);
			}

			S8Debug.LogMethod();
			return null;
		}
		
		public ICurrencyAmount GetUserCurrency(int currencyId) {
			
			// Amounts are rebuilt on each call, so a spend or gain never shows up in later reads.
			if(currencyId == AppConstants.Instance.KeysCurrencyId)
			{
				return new GameCurrencyAmount(currencyId, 1);
			}
			else if(currencyId == AppConstants.Instance.TicketsCurrencyId)
			{
				return new GameCurrencyAmount(currencyId, 30);
			}

			S8Debug.LogMethod();
			return null;
		}
		
		public ReadOnlyCollection<ICurrencyAmount> GetUserCurrencyList() {
			S8Debug.LogMethod();
			return null;
		}
		
		public bool CheckIfUserCanAfford(ICurrencyCost cost, int currencyId) {
			return true;
		}
		
		public bool CheckIfUserCanAffordAll(ICurrencyCost cost) {
			return true;
		}
		
		public bool SpendCurrency(ICurrencyCost cost, int currencyId) {
			return true;
		}
		
		public bool SpendAllCurrency(ICurrencyCost cost) {
			return true;
		}
		
		public bool GainCurrency(ICurrencyReward currencyReward) {
			return true;
		}
		
		public bool GainCurrency(ICurrencyAmount currencyAmount) {
			return true;
		}
	}
}
