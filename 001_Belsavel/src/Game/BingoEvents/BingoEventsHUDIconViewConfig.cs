/*
 * Pairs a bingo events HUD icon view's delegate and data source.
 */
using System;

namespace Belsavel.Game.BingoEvents
{
    public struct BingoEventsHUDIconViewConfig
    {
        public IBingoEventsHUDIconViewDelegate Delegate;
        public IBingoEventsHUDIconViewDataSource DataSource;
    }
}
