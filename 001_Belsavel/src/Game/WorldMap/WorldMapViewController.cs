/*
 * Supplies the world map view with per-world state and handles its button presses. It reads
 * worlds, rooms, tournaments and the player's level from shared game-context singletons. Present
 * subscribes to tournament expired and changed events, either of which refreshes the view. It also
 * configures the view with this controller as both delegate and data source. Dismiss unsubscribes
 * and disposes every tournament timer view started here, so Present and Dismiss should be called
 * in pairs.
 */
namespace Belsavel.Game.WorldMap
{
    using UnityEngine;
    using System.Collections;
    using System.Collections.Generic;
    using Belsavel.Core;
    using Belsavel.Core.GameContext;
    using System;
    using Belsavel.UI;
    using Belsavel.Game.Bingo;
    using Belsavel.Game.Tournament;
    using Belsavel.Events;
    using Belsavel.Game.Events;

    public class WorldMapViewController : IWorldMapViewDelegate, IWorldMapViewDatasource, IEventListener<TournamentExpiredEvent>, IEventListener<TournamentChangedEvent>
    {
        WorldMapView _view;
        /// <summary>
        /// Holds one timer view per view manager name: PresentTournamentTimer disposes and replaces
        /// an existing entry, and Dismiss disposes them all.
        /// </summary>
        Dictionary<string, IDisposable> _worldMapTimerDisposables = new Dictionary<string, IDisposable>();

        #region IEventListeners

        void IEventListener<TournamentExpiredEvent>.OnEventReceived(TournamentExpiredEvent tournamentExpiredEvent)
        {
            Refresh();
        }

        void IEventListener<TournamentChangedEvent>.OnEventReceived(TournamentChangedEvent tournamentChangedEvent)
        {
            Refresh();
        }

        #endregion

        #region Delegate Methods

        public void Present(WorldMapView view)
        {
            // Events attach before _view is set, which is harmless because Refresh skips a null
            // view.
            AttachToEvents();
            
            _view = view;
            _view.Configure(new WorldMapViewConfig()
            {
                worldMapViewDelegate = this,
                worldMapViewDatasource = this
            });
        }

        public void Dismiss()
        {
            DetachFromEvents();

            if (_worldMapTimerDisposables != null)
            {
                foreach (KeyValuePair<string, IDisposable> timerDisposablePair in _worldMapTimerDisposables)
                {
                    timerDisposablePair.Value.Dispose();
                }

                // Clearing after disposal lets a later PresentTournamentTimer start fresh without
                // disposing an old timer twice.
                _worldMapTimerDisposables.Clear();
            }
        }

        public bool IsUnLocked(int worldId)
        {
            WorldManager worldManager = GameContextModel<WorldListMessage, WorldManager>.Instance;

            // Whether a world is unlocked depends on the player's current level.
            return worldManager.IsUnlocked(worldId, GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level);
        }

        public bool HasNewRoom(int worldId)
        {
            IWorld currentWorld = GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(worldId);

            // A tournament world counts as new if any active tournament is new; other worlds check
            // only their own rooms.
            if (currentWorld.IsTournament)
            {
                return HasNewTournaments();
            }
            else
            {
                return HasNewRoomsInWorld(worldId);
            }
        }

        private bool HasNewTournaments()
        {
            List<ITournamentRoomData> allTournaments = TournamentManagerFactory.GetManager().GetActiveTournaments();
            
            for (int i = 0; i < allTournaments.Count; i++)
            {
                bool visitedRoom = GameContextModel<VisitedTournamentGroupIdListMessage, VisitedTournamentGroups>.Instance.HasTournamentGroupBeenVisited(allTournaments[i].TournamentGroupId);

                // An entry is new only if it is unlocked and its group has not been visited. The
                // loop returns on the first match, and an empty list gives false.
                bool showOnWorldMap = !visitedRoom && allTournaments[i].IsUnlocked;

                if (showOnWorldMap)
                {
                    return true;
                }
            }

            return false;
        }

        private bool HasNewRoomsInWorld(int worldId)
        {
            IList<IRoom> rooms = GameContextModel<RoomListMessage, RoomList>.Instance.GetRoomsInWorld(worldId);

            for (int i = 0; i < rooms.Count; i++)
            {
                IRoom room = rooms[i];

                bool visitedRoom = GameContextModel<VisitedRoomIdListMessage, VisitedRooms>.Instance.HasRoomBeenVisited(room.RoomId);

                // The same rule applies to rooms: unlocked and not yet visited, with the first
                // match returning true.
                bool showOnWorldMap = !visitedRoom && room.IsUnlocked;

                if (showOnWorldMap)
                {
                    return true;
                }
            }

            return false;
        }

        public string GetUnlockMessageLabel(int worldId)
        {
            IWorld world = GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(worldId);

            // The world's minimum level fills the placeholder in the shared unlock label.
            return string.Format(AppSharedStrings.WorldMapWorldUnlockMessageLabel, world.MinLevel);
        }

        public bool ShouldShowBadge(int worldId)
        {
            IWorld world = GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(worldId);

            if (!world.IsTournament)
            {
                return false;
            }

            // Badges appear only on tournament worlds, and only while the tournament manager
            // reports rewards.
            return TournamentManagerFactory.GetManager().HasTournamentRewards();
        }

        public string GetBadgeCount(int worldId)
        {
            // An empty string means no badge; otherwise the count is returned as text, for example
            // 3 rewards gives "3".
            if (!ShouldShowBadge(worldId))
            {
                return string.Empty;
            }

            int numberOfTournamentRewards = TournamentManagerFactory.GetManager().GetNumberOfTournamentRewards();
            return numberOfTournamentRewards.ToString();
        }

        public bool IsTournament(int worldId)
        {
            IWorld world = GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(worldId);

            return world.IsTournament;
        }

        public void OnWorldButtonPressed(int worldId)
        {
            IWorld world = GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(worldId);

            // A locked world shows a dialog with its required MinLevel instead of going to the
            // lobby.
            if (world.IsUnlockedAtLevel(GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level))
            {
                ApplicationController.Instance.GoToLobby(worldId);
            }
            else
            {
                MessageViewController messageViewController = new MessageViewController(AppSharedStrings.GeneralErrorMessageHeader,
                                                                                        string.Format(AppSharedStrings.GeneralLevelInsufficientMessage, world.MinLevel),
                                                                                        "MessageDialog",
                                                                                        AppSharedStrings.GeneralTextContinue);

                MessageViewController.Present(messageViewController, ViewPresentation.Immediate);
            }
        }

        public void PresentTournamentTimer(string viewManagerName)
        {
            // The old timer is disposed before the indexer assignment, which both adds and
            // replaces, so at most one timer per name stays live.
            if (_worldMapTimerDisposables.ContainsKey(viewManagerName))
            {
                _worldMapTimerDisposables[viewManagerName].Dispose();
            }

            _worldMapTimerDisposables[viewManagerName] = TournamentManagerFactory.GetManager().PresentTournamentWorldMapTimerView(viewManagerName);
        }

        #endregion

        #region Helper Methods

        public void AttachToEvents()
        {
            EventManager.AttachListener<TournamentExpiredEvent>(this);
            EventManager.AttachListener<TournamentChangedEvent>(this);
        }

        public void DetachFromEvents()
        {
            EventManager.DetachListener<TournamentExpiredEvent>(this);
            EventManager.DetachListener<TournamentChangedEvent>(this);
        }

        private IEnumerator RefreshAtEndOfFrameCoroutine()
        {
            yield return CoroutineHelper.WaitForEndOfFrame;

            Refresh();
        }

        private void Refresh()
        {
            // _view is null before Present, so events received then are ignored.
            if (_view != null)
            {
                _view.Refresh();
            }
        }

        #endregion
    }
}
