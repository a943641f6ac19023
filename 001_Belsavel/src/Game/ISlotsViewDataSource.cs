/*
 * Gives the slots view its state: win kind flags, which spin and collect buttons show, the spin
 * cost label and the payout symbols. It also gives a list of winning flags for a reel count and
 * visible symbol count, and currency text by currency id or symbol index.
 */
namespace Belsavel.Game {
    using System.Collections.Generic;
    using UnityEngine;
	using Belsavel.Game.Slots;

    public interface ISlotsViewDataSource {
        bool IsBigWin { get; }
        bool IsNormalWin { get; }
        bool ShowPaySpinButton { get; }
        bool ShowFreeSpinButton { get; }
        bool ShowCollectButton { get; }
        string PaySpinCostLabel { get; }
		IWinningSymbol[] PayoutSymbols { get; }
        List<bool> WinningRowList(int numReel, int maxColumnSymbolsVisible);
        string UserCurrency(int currencyId);
		string GetCurrencyAmount (int symbolIndex);
		string GetPayoutCurrencyAmount (int symbolIndex);
    }
}
