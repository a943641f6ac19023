/*
 * Checks that a reel view model, given a payout's winning symbols, arranges three reels so exactly
 * one visible row is a full row of the payout's symbol. The test feeds the symbol list and the
 * payout-to-symbol map into SlotsManager through its own store. It disposes the manager
 * afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Slots;
using Xunit;

namespace Belsavel.Tests.Slots
{
	public class SlotsReelTests
	{
		static WinningSymbolMessage Symbol(int id)
		{
			return new WinningSymbolMessage { symbolId = id, letter = "S" + id };
		}

		[Fact]
		public void TheStoppedReelsShowOneFullRowOfThePayoutSymbolAndNoOtherWinningRow()
		{
			var store = new GameContextStore();
			SlotsManager slots = SlotsManager.Instance;
			slots.InitGameContextModel(store);
			try
			{
				store.Send("SlotsWinningSymbols", new WinningSymbolListMessage { values = new[] { Symbol(1), Symbol(2), Symbol(3) } });
				store.Send("SlotsWinningSymbolsForPayout", new WinningSymbolsForPayoutListMessage { values = new[] { new WinningSymbolsForPayoutMessage { payoutId = 40, winningSymbolIds = new[] { 2 } } } });
				// Three visible rows over reels of 6, 8 and 10 symbols.
				var model = new SlotsReelViewModel(3, new[] { 6, 8, 10 });

				model.RefreshWinningResult(3, slots.GetWinningSymbolsForPayout(40));

				// The visible rows are each strip's last three symbols: row r of a reel sits at
				// Count − 3 + r.
				var rows = Enumerable.Range(0, 3).Select(row => Enumerable.Range(0, 3).Select(reel =>
				{
					List<IWinningSymbol> strip = model.GetSymbolsForReel(reel);
					return strip[strip.Count - 3 + row];
				}).ToList()).ToList();
				// Exactly one visible row may count as winning, and it must be made of symbol 2,
				// the one mapped to payout 40.
				List<IWinningSymbol> winning = Assert.Single(rows, slots.IsWinningRow);
				Assert.All(winning, symbol => Assert.Equal(2, symbol.SymbolId));
				// Placing the result keeps reel 1's strip at its length of 8.
				Assert.Equal(8, model.GetSymbolsForReel(1).Count);
			}
			finally
			{
				slots.Dispose();
			}
		}
	}
}
