/*
 * Per-world questions and actions for the world map, keyed by the int value of WorldType, which
 * WorldMapView casts from each button. They cover lock, new room, unlock message, badge, the
 * tournament check, press handling and timer presentation.
 */
using UnityEngine;

namespace Belsavel.Game.WorldMap
{
    public enum WorldType
    {
        Classic = 1,
        Tournament = 2,
        Special = 3,
        HighRoller = 4
    }

    public interface IWorldMapViewDatasource
    {
        bool IsUnLocked(int worldId);
        bool HasNewRoom(int worldId);
        string GetUnlockMessageLabel(int worldId);
        bool ShouldShowBadge(int worldId);
        string GetBadgeCount(int worldId);
        bool IsTournament(int worldId);
    }

    public interface IWorldMapViewDelegate
    {
        void OnWorldButtonPressed(int worldId);
        void PresentTournamentTimer(string viewManagerName);
    }
}
