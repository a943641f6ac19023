/*
 * An amount of one currency, with spend and gain checks and actions that take other amounts.
 */
using Belsavel.Core;

namespace Belsavel.Currency {

public interface ICurrencyAmount {
	/// <summary>
	/// A list of amount hooks and a settable gain hook; each hook computes a value from a base
	/// value.
	/// </summary>
	HookList<ICurrencyAmount, long> AmountHookList { get; }
	IHook<ICurrencyAmount, long> GainHook { get; set; }
	int CurrencyId { get; }
	long Amount { get; }
	bool CanSpend (ICurrencyAmount spentAmount);
	bool Spend (ICurrencyAmount spentAmount);
	bool CanGain (ICurrencyAmount gainedAmount);
	bool Gain (ICurrencyAmount gainedAmount);
}
}
