/*
 * Keeps one list of symbols per reel. Each list starts filled with random stub symbols, and after
 * each spin its last visible-count entries hold a result window. RefreshWinningResult builds that
 * window as rows: one row of identical symbols for each payout symbol, then random rows that
 * SlotsManager does not judge winning, until the visible height is reached. The rows are shuffled
 * and then transposed into per-reel columns. Every symbol is taken from SlotsManager.Instance's
 * symbol list, so that list must be loaded and non-empty before the model is built or refreshed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.Slots
{
    public class SlotsReelViewModel
    {
        private int _maxVisibleSymbols;
        /// <summary>
        /// The index is the reel number, and each inner list is that reel's strip. After a refresh,
        /// the strip's last maxColumnSymbolsVisible entries are the visible result.
        /// </summary>
        private List<List<IWinningSymbol>> _reelToSymbols = new List<List<IWinningSymbol>>();

        public SlotsReelViewModel(int maxColumnSymbolsVisible, int[] stubAmountPerReel)
        {
            // A null stub array is treated as empty, which gives a model with zero reels.
            if (stubAmountPerReel == null)
            {
                stubAmountPerReel = new int[0];
            }

            GenerateReelDictionary(maxColumnSymbolsVisible, stubAmountPerReel);
        }

        /// <summary>
        /// Picks uniformly from SlotsManager's symbol list on every read, so two reads can return
        /// different symbols.
        /// </summary>
        public IWinningSymbol RandomSymbolTexture
        {
            get
            {
                IList<IWinningSymbol> winningSymbols = SlotsManager.Instance.GetSymbolList();
                int randomSlotSymbolIndex = UnityEngine.Random.Range(0, winningSymbols.Count);
                return winningSymbols[randomSlotSymbolIndex];
            }
        }

        public int NumReels
        {
            get { return _reelToSymbols.Count; }
        }

        public List<IWinningSymbol> GetSymbolsForReel(int reelIndex)
        {
            // An index outside the list gets a fresh empty list rather than a shared one, so edits
            // to it never reach the model.
            if (!_reelToSymbols.ContainsIndex(reelIndex))
            {
                return new List<IWinningSymbol>();
            }
            return _reelToSymbols[reelIndex];
        }

        public void RefreshWinningResult(int maxColumnSymbolsVisible, IWinningSymbol[] payoutSymbols)
        {
            List<List<IWinningSymbol>> resultWindow = GenerateResultWindow(this.NumReels, maxColumnSymbolsVisible, payoutSymbols);

            // The result window has exactly NumReels columns, so every reel is refreshed.
            for (int i = 0; i < resultWindow.Count; i++)
            {
                // Example: a reel of 20 symbols with 3 visible gives a start of 17, so entries 17
                // to 19 are replaced and the length stays 20. A reel shorter than the visible
                // count gives a negative start, and RemoveRange throws.
                int containerCount = _reelToSymbols[i].Count - maxColumnSymbolsVisible;
                List<IWinningSymbol> symbolsGeneratedForThisReelList = resultWindow[i];
                _reelToSymbols[i].RemoveRange(containerCount, maxColumnSymbolsVisible);
                _reelToSymbols[i].AddRange(symbolsGeneratedForThisReelList);
            }

            DebugPrintModel();
        }

        // Private API
        //
        private void GenerateReelDictionary(int maxColumnSymbolsVisible, int[] stubAmountPerReel)
        {
            int numReels = stubAmountPerReel.Length;

            for (int i = 0; i < numReels; i++)
            {
                this._reelToSymbols.Add(GenerateStubSymbolList(stubAmountPerReel[i]));
            }

            DebugPrintModel();
        }

        private List<IWinningSymbol> GenerateStubSymbolList(int stubAmount)
        {
            List<IWinningSymbol> stubList = new List<IWinningSymbol>();

            for (int stubIndex = 0; stubIndex < stubAmount; stubIndex++)
            {
                stubList.Add(this.RandomSymbolTexture);
            }

            return stubList;
        }

        /// <summary>
        /// Example: with 3 reels, 3 visible rows and payout symbols [A], the window is the row
        /// [A,A,A] plus two non-winning rows. If there are more payout symbols than visible rows,
        /// no random rows are added at all.
        /// </summary>
        private List<List<IWinningSymbol>> GenerateResultWindow(int numReel, int maxColumnSymbolsVisible, IWinningSymbol[] payoutSymbols)
        {
            List<List<IWinningSymbol>> resultWindow = new List<List<IWinningSymbol>>();

            int payoutSymbolsLength = payoutSymbols.Length;

            for (int i = 0; i < payoutSymbolsLength; i++)
            {
                resultWindow.Add(GenerateWinningRow(numReel, payoutSymbols[i]));
            }

            int emptySymbolsAmount = maxColumnSymbolsVisible - payoutSymbolsLength;

            for (int i = 0; i < emptySymbolsAmount; i++)
            {
                resultWindow.Add(GenerateNonwinningRow(numReel));
            }

            resultWindow.Shuffle();

            List<List<IWinningSymbol>> symbolsPerReel = new List<List<IWinningSymbol>>();
            for (int reelIndex = 0; reelIndex < numReel; reelIndex++)
            {
                symbolsPerReel.Add(new List<IWinningSymbol>());
            }

            // Transposes rows into columns: the symbol at row i, position j goes to reel j at
            // height i.
            for(int i = 0; i < resultWindow.Count; i++)
            {
                for(int j = 0; j < resultWindow[i].Count; j++)
                {
                    symbolsPerReel[j].Add(resultWindow[i][j]);
                }
            }

            return symbolsPerReel;
        }

        private List<IWinningSymbol> GenerateWinningRow(int numReel, IWinningSymbol payoutSymbol)
        {
            List<IWinningSymbol> winningRow = new List<IWinningSymbol>();

            for (int i = 0; i < numReel; i++)
            {
                winningRow.Add(payoutSymbol);
            }

            return winningRow;
        }

        private List<IWinningSymbol> GenerateNonwinningRow(int numReel)
        {
            IList<IWinningSymbol> winningSymbols = SlotsManager.Instance.GetSymbolList();
            List<IWinningSymbol> testRow = new List<IWinningSymbol>(numReel);

            // With a single reel, one random symbol is returned without the win check.
            if (numReel <= 1)
            {
                testRow.Add(winningSymbols[UnityEngine.Random.Range(0, winningSymbols.Count)]);
                return testRow;
            }

            // Rerolls the whole row until SlotsManager says it does not win. The loop can only end
            // if at least one non-winning combination exists.
            bool redo = true;
            while (redo)
            {
                testRow.Clear();

                for (int i = 0; i < numReel; i++)
                {
                    testRow.Add(winningSymbols[UnityEngine.Random.Range(0, winningSymbols.Count)]);
                }

                redo = SlotsManager.Instance.IsWinningRow(testRow);
            }

            return testRow;
        }

        private void DebugPrintModel()
        {
            for (int i = 0; i < _reelToSymbols.Count; i++)
            {
                List<IWinningSymbol> list = _reelToSymbols[i];

                string output = string.Format("{0}: ", i);

                for (int j = 0; j < list.Count; j++)
                {
                    output += string.Format("{0},", list[j].Letter);
                }
            }
        }
    }
}
