/*
 * Holds every room from the latest RoomListMessage in a dictionary keyed by room id and answers
 * queries over them: lookup by id, the highest unlocked room overall or per world, the room that
 * unlocks at a given level, and sorted read-only lists by world or with collectibles. Missing ids
 * and empty queries yield a NullRoom, except GetRoomUnlockedAtLevel, which returns null.
 * IRoomExtensions adds checks for whether a room can be entered and shows a dialog for the first
 * reason it cannot.
 */
using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.LorreNo;
using Belsavel.UI;

namespace Belsavel.Game
{
    [System.Serializable]
    public class RoomList : GameContextModel<RoomListMessage,RoomList>,IRoomList,IEnumerable<IRoom>
    {
        /// <summary>
        /// Keyed by RoomId and rebuilt on each data update; enumeration yields its values in
        /// whatever order the dictionary gives.
        /// </summary>
        private Dictionary<int,IRoom> _map = new Dictionary<int, IRoom>();

        public RoomList()
        {
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IRoom LoadById(int roomId)
        {
            if (_map.ContainsKey(roomId) == false)
            {
                return NullRoom.Instance;
            }

            return _map[roomId];
        }

        public IEnumerator<IRoom> GetEnumerator()
        {
            return _map.Values.GetEnumerator();
        }

        protected override void HandleDataUpdated(RoomListMessage data)
        {
            // Cleared first so rooms dropped from the new message disappear; a null values array
            // leaves the list empty.
            _map.Clear();

            if (Data.values == null)
            {
                return;
            }

            for (var i = 0; i < Data.values.Length; ++i)
            {
                RoomMessage message = Data.values[i];
                Room room = new Room(message);
                // A repeated room id overwrites the earlier Room, so the last one in the message
                // wins.
                _map[room.RoomId] = room;
            }
        }

        public IRoom GetMaxRoomUnlockedAtLevel(int level, int worldId = 0)
        {
            // A worldId below 1 means any world; among rooms with MinLevel at or below level, the
            // one with the highest MinLevel is chosen, and a null result falls back to a new
            // NullRoom.
            IRoom result = IEnumerableExtensions.Max(this.GetWhereEnumerable(room => (worldId < 1 || room.WorldId == worldId) && room.MinLevel <= level), room => room.MinLevel);
            return result ?? new NullRoom();
        }

        public IRoom GetRoomUnlockedAtLevel(int level)
        {
            // Takes the first room whose MinLevel equals level exactly; returns null, not
            // NullRoom, when no room qualifies.
            foreach (IRoom room in this)
            {
                if (room.MinLevel != level)
                {
                    continue;
                }

                ITournamentManager tournamentManager = TournamentManagerFactory.GetManager();
                // The world is found through the RoomList singleton's entry for this room id, not
                // through this instance.
                IRoom roomOut = RoomList.Instance.LoadById(room.RoomId);
                IWorld worldOut = WorldManager.Instance.LoadById(roomOut.WorldId);

                // Only allow a level up room to be returned if it is not a tournament or it is currently an active tournament.
                if (worldOut.IsTournament && !tournamentManager.IsRoomIdAnActiveTournament(room.RoomId))
                {
                    continue;
                }

                return room;
            }

            return null;
        }

        /// <summary>
        /// Returns the unlocked room in the world with the highest MinLevel. If no room matches,
        /// result is a default pair, and NullRoom (room id 0) is returned.
        /// </summary>
        public IRoom GetFurthestUnlockedRoomInWorld(int worldId)
        {
            KeyValuePair<int, IRoom> result = IEnumerableExtensions.Max(_map.GetWhereEnumerable(kvp =>
                                                                                      {
                                                                                          IRoom room = kvp.Value;
                                                                                          return room.WorldId == worldId && room.IsUnlocked;
                                                                                      }),
                                                         kvp => kvp.Value.MinLevel);
            return result.Value ?? NullRoom.Instance;
        }

        public IList<IRoom> GetRoomsInWorld(int worldId)
        {
            List<IRoom> rooms = this.GetWhereEnumerable(room => room.WorldId == worldId).ToList();
            // Sorted with CompareRoomByOrder and wrapped read-only, so callers cannot change the
            // returned list.
            rooms.Sort(CompareRoomByOrder);
            return rooms.AsReadOnly();
        }

        public IList<IRoom> GetRoomsWithCollectibles()
        {
            List<IRoom> rooms = this.GetWhereEnumerable(room =>
                                                        {
                                                            // A room qualifies only if its world is enabled, is
                                                            // not a tournament, and is unlocked at the current
                                                            // user level.
                                                            IWorld world = WorldManager.Instance.LoadById(room.WorldId);
                                                            if (!world.IsEnabled)
                                                            {
                                                                return false;
                                                            }

                                                            if (world.IsTournament)
                                                            {
                                                                return false;
                                                            }

                                                            return world.IsUnlockedAtLevel(UserInfo.Instance.Level);
                                                        }).ToList();
            rooms.Sort(this.CompareRoomByOrder);
            return rooms.AsReadOnly();
        }

        private int CompareRoomByOrder(IRoom firstRoom, IRoom secondRoom)
        {
            // Order is world id, then MinLevel, then DisplayOrder, with RoomId as the last
            // tie-break, e.g. two rooms in world 1 at level 5 with display order 2 sort by the
            // lower room id first.
            if (firstRoom.WorldId != secondRoom.WorldId)
            {
                return firstRoom.WorldId.CompareTo(secondRoom.WorldId);
            }

            if (firstRoom.MinLevel != secondRoom.MinLevel)
            {
                return firstRoom.MinLevel.CompareTo(secondRoom.MinLevel);
            }

            if (firstRoom.DisplayOrder != secondRoom.DisplayOrder)
            {
                return firstRoom.DisplayOrder.CompareTo(secondRoom.DisplayOrder);
            }

            return firstRoom.RoomId.CompareTo(secondRoom.RoomId);
        }

    }

    public static class IRoomExtensions
    {
        public static bool IsContentDownloaded(this IRoom room)
        {
            // A room with no package name has nothing to download, so it counts as downloaded.
            if (string.IsNullOrEmpty(room.PackageName))
            {
                return true;
            }

            return PackageManager.Instance.IsDownloaded(room.PackageName);
        }

        public static bool IsInactiveTournament(this IRoom room)
        {
            return TournamentManagerFactory.GetManager().IsRoomIdAnInactiveTournament(room.RoomId);
        }

        public static bool CanEnterRoom(this IRoom room)
        {
            // Entry needs all three: content downloaded, level reached, and not an inactive
            // tournament.
            return room.IsContentDownloaded() && room.IsUnlocked && !room.IsInactiveTournament();
        }

        public static GameType GetGameType(this IRoom room)
        {
            return GameTypeList.Instance.LoadById(room.GameTypeId);
        }

        public static bool IsValid(this IRoom room)
        {
            // Both null and NullRoom count as invalid, covering the fallbacks returned by the
            // lookups above.
            return room != null && !(room is NullRoom);
        }

        public static void ShowEnterRoomErrorMessage(this IRoom room)
        {
            // Checks run in the order level, download, inactive tournament, and only the first
            // failing one shows a dialog; if all pass, nothing is shown.
            if (!room.IsUnlocked)
            {
                string closeTitle = AppSharedStrings.GeneralTextContinue;
                MessageViewController.Present(new MessageViewController(AppSharedStrings.GeneralErrorMessageHeader, string.Format(AppSharedStrings.GeneralLevelInsufficient, room.MinLevel), "MessageDialog", closeTitle, null, null, null, false, true, false, null));
                return;
            }

            if (!room.IsContentDownloaded())
            {
                string closeTitle = AppSharedStrings.GeneralTextContinue;
                MessageViewController.Present(new MessageViewController(AppSharedStrings.GeneralErrorMessageHeader, AppSharedStrings.RoomDownloadingMessage, "MessageDialog", closeTitle, null, null, null, false, true, true, null));
                return;
            }

            if (room.IsInactiveTournament())
            {
                string closeTitle = AppSharedStrings.TournamentInactiveDialogButtonText;
                MessageViewController.Present(new MessageViewController(AppSharedStrings.TournamentInactiveDialogHeaderText, AppSharedStrings.TournamentInactiveDialogBodyText, "MessageDialog", closeTitle, null, null, null, false, true, true, null));
                return;
            }
        }
    }
}
