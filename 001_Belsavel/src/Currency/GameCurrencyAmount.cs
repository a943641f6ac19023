using Belsavel.Core;

namespace Belsavel.Currency
{
	/// <summary>
	/// An amount of one currency. Spending needs at least the spent amount of the same currency;
	/// a gain goes through GainHook when one is set.
	/// </summary>
	public class GameCurrencyAmount : ICurrencyAmount
	{
		readonly HookList<ICurrencyAmount, long> _amountHookList = new HookList<ICurrencyAmount, long>();
		long _amount;

		public GameCurrencyAmount(int currencyId, long amount)
		{
			CurrencyId = currencyId;
			_amount = amount;
		}

		public HookList<ICurrencyAmount, long> AmountHookList { get { return _amountHookList; } }

		public IHook<ICurrencyAmount, long> GainHook { get; set; }

		public int CurrencyId { get; private set; }

		/// <summary>
		/// The stored amount passed through the hooks of AmountHookList.
		/// </summary>
		public long Amount { get { return _amountHookList.Apply(this, _amount); } }

		public bool CanSpend(ICurrencyAmount spentAmount)
		{
			return spentAmount != null && spentAmount.CurrencyId == CurrencyId && spentAmount.Amount <= Amount;
		}

		public bool Spend(ICurrencyAmount spentAmount)
		{
			if (!CanSpend(spentAmount))
			{
				return false;
			}
			_amount -= spentAmount.Amount;
			return true;
		}

		public bool CanGain(ICurrencyAmount gainedAmount)
		{
			return gainedAmount != null && gainedAmount.CurrencyId == CurrencyId;
		}

		public bool Gain(ICurrencyAmount gainedAmount)
		{
			if (!CanGain(gainedAmount))
			{
				return false;
			}
			long gained = gainedAmount.Amount;
			if (GainHook != null)
			{
				gained = GainHook.GetValue(gainedAmount, gained);
			}
			_amount += gained;
			return true;
		}
	}
}
