/*
 * Answers slot queries from two cached data models: the list of winning symbols, and a map from
 * payout id to the ids of the symbols for that payout. InitGameContextModel must register both
 * models with the game context controller before the lookups here can read their data. A payout
 * lookup first reads symbol ids from the map, then loads each symbol from the list. One shared
 * manager is reached through Instance.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;

namespace Belsavel.Game.Slots
{
    public class SlotsManager : IDisposable, IGameContextModel
    {
        static SlotsManager _instance;

        WinningSymbolList _winningSymbolList = new WinningSymbolList();
        WinningSymbolsForPayoutMap _winningSymbolsForPayoutMap = new WinningSymbolsForPayoutMap();

        public SlotsManager()
        {
        }

        public static SlotsManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SlotsManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Compares each symbol's SymbolId with the one before it and returns false at the first
        /// mismatch. For ids [3,3,5], the check fails at index 2. Empty and one-item lists return
        /// true because the loop never runs, and a null list throws when Count is read.
        /// </summary>
        public bool IsWinningRow(List<IWinningSymbol> symbols)
        {
            for (int i = 1; i < symbols.Count; i++)
            {
                var current = symbols[i];
                var previous = symbols[i - 1];

                if (current.SymbolId != previous.SymbolId)
                {
                    return false;
                }
            }
            return true;
        }

        public IList<IWinningSymbol> GetSymbolList()
        {
            return _winningSymbolList.WinningSymbols;
        }

        public IWinningSymbol[] GetWinningSymbolsForPayout(int payoutId)
        {
            // The ids arrive in payout order, and the result array keeps that order, so ids [2,7]
            // become the symbols loaded for 2 and then 7.
            var symbolIds = _winningSymbolsForPayoutMap.GetWinningSymbolIdsForPayout(payoutId);

            if (symbolIds != null && symbolIds.Length > 0)
            {
                IWinningSymbol[] retVal = new IWinningSymbol[symbolIds.Length];

                for (int i = 0; i < symbolIds.Length; i++)
                {
                    retVal[i] = _winningSymbolList.LoadById(symbolIds[i]);
                }

                return retVal;
            }

            // Null or empty id arrays give a new empty array rather than null.
            return new IWinningSymbol[0];
        }

        public void InitGameContextModel(IGameContextController gcController)
        {
            _winningSymbolList.InitGameContextModel(gcController, "SlotsWinningSymbols", CacheDataType.System, false);
            _winningSymbolsForPayoutMap.InitGameContextModel(gcController, "SlotsWinningSymbolsForPayout", CacheDataType.System, false);
        }

        public void Dispose()
        {
            // Both models are disposed, but _instance still refers to this manager afterwards.
            _winningSymbolList.Dispose();
            _winningSymbolsForPayoutMap.Dispose();
        }
    }
}
