using System;

using Belsavel.Core;

namespace Belsavel.Currency {

/// <summary>
/// This class is using to store the currency information such as, number of gold/coins/xps.
/// changes made to the currency amount will be raised by OnUserCurrencyChanged event.
/// 
/// The cash will not be able to maintain in this class, please using the Cash class, which is under Shop Folder
/// 
/// </summary>
public interface ILegacyCurrencyManager : IDisposable {
	/// <summary>
	/// Older manager keyed by CurrencyType; it is disposable, so release it when done.
	/// </summary>
	S8Event<CurrencyType>	OnUserCurrencyChanged { get; set; }
	bool					CheckIfUserCanAfford (int cost, CurrencyType currencyType);
	/// <summary>
	/// Gives how much the user is short of the cost.
	/// </summary>
	int						CurrencyMissing (int cost, CurrencyType currencyType);
	bool					SpendCurrency (int cost, CurrencyType currencyType);
	void					AddCurrency (int value, CurrencyType currencyType);
	int						CurrencyAmount (CurrencyType currencyType);
	/// <summary>
	/// Formats an amount for display.
	/// </summary>
	string					FormatCurrencyString (int amount);
}
}
