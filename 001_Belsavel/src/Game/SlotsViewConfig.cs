/*
 * Pairs the slots view's data source and delegate, the latter named dataDelegate.
 */
using UnityEngine;

namespace Belsavel.Game
{
    public struct SlotsViewConfig
    {
        public ISlotsViewDataSource dataSource;
        public ISlotsViewDelegate dataDelegate;
    }
}
