/*
 * Slot symbol with an id, a letter, symbol and reward images, and a currency reward.
 */
using Belsavel.Currency;

namespace Belsavel.Game.Slots
{
	public interface IWinningSymbol 
	{
		int SymbolId { get; }
		string Letter { get; }
		string SymbolImage { get; }
		string RewardImage { get; }
		ICurrencyReward CurrencyReward { get; }
	}
}
