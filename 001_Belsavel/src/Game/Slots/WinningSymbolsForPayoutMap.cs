/*
 * Maps each payout id to the ids of its winning symbols. The map is rebuilt from the payout list
 * message on every data update.
 */
using Belsavel.Core;
using System.Collections.Generic;

namespace Belsavel.Game.Slots
{
    public class WinningSymbolsForPayoutMap : GameContextModel<WinningSymbolsForPayoutListMessage>
    {
        private Dictionary<int, int[]> _map = new Dictionary<int, int[]>();

        public int[] GetWinningSymbolIdsForPayout(int payoutId)
        {
            if (!_map.ContainsKey(payoutId))
            {
                // An unknown payout gets a new empty array. A known payout returns the stored
                // array itself, not a copy.
                return new int[0];
            }

            return _map[payoutId];
        }

        protected override void HandleDataUpdated(WinningSymbolsForPayoutListMessage data)
        {
            _map.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                // Uses indexer assignment, so a repeated payoutId keeps the last entry instead of
                // throwing.
                _map[data.values[i].payoutId] = data.values[i].winningSymbolIds;
            }
        }
    }
}
