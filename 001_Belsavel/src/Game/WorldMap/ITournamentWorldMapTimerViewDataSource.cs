/*
 * Values for the world map tournament timer: a loading text flag and remaining time.
 */
using UnityEngine;

namespace Belsavel.Game.WorldMap
{
    public interface ITournamentWorldMapTimerViewDataSource
    {
        bool ShouldShowLoadingText { get; }
        long RemainingTime { get; }
    }
}
