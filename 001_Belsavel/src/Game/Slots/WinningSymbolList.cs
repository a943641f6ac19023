/*
 * Keeps the game's list of winning symbols and looks them up by id. The list is rebuilt from a
 * WinningSymbolListMessage each time the data updates.
 */
using Belsavel.Core;
using Belsavel.Game.Slots;
using System.Collections.Generic;


namespace Belsavel.Game.Slots
{
    public class WinningSymbolList : GameContextModel<WinningSymbolListMessage>
    {
        private List<IWinningSymbol> _winningSymbols = new List<IWinningSymbol>();

        public IList<IWinningSymbol> WinningSymbols
        {
            get { return _winningSymbols; }
        }

        public IWinningSymbol LoadById(int winningSymbolId)
        {
            // Linear search that returns the first match. Each WinningSymbol is boxed as
            // IWinningSymbol, so a miss gives null, which falls back to
            // NullWinningSymbol.Instance.
            IWinningSymbol symbol = _winningSymbols.Find(delegate(IWinningSymbol winningSymbol) {
                return winningSymbol.SymbolId == winningSymbolId;
            });
            return symbol ?? NullWinningSymbol.Instance;
        }

        protected override void HandleDataUpdated(WinningSymbolListMessage data)
        {
            // Cleared first, so null data leaves an empty list rather than stale symbols.
            _winningSymbols.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                IWinningSymbol symbol = new WinningSymbol(data.values[i]);
                _winningSymbols.Add(symbol);
            }
        }
    }
}
