/*
 * Answers every collection query as if the user had nothing: no room collections, no initial IDs,
 * zero counts and progress, and false for every ownership, completion and win-pattern check.
 */
using Belsavel.Game.Bingo;
using System;
using System.Collections.Generic;

namespace Belsavel.Game.Collectibles
{
    /// <summary>
    /// A default implementation of the IUserCollectionDataProvider not having a user collection datasource or winpattern provider.
    /// </summary>
    public class NullUserCollectionDataProvider : IUserCollectionDataProvider
    {
        /// <summary>
        /// Both events start with an empty handler, so raising them never meets null; this class
        /// itself never raises them.
        /// </summary>
        public event Action<int, int, WinPattern> WinPatternCompleted = (a, b, c) => { };
        public event Action<int> CollectionCompleted = (a) => { };

        public IEnumerable<IUserRoomCollection> UserRoomCollections
        {
            // A fresh empty list on each read, so enumerating always yields no rooms.
            get { return new List<IUserRoomCollection>(); }
        }

        public int MaxCollectibleId
        {
            get { return 0; }
        }

        public int[] InitialCollectibleIds
        {
            get { return new int[0]; }
        }

        public bool IsCollectibleOwned(int roomId, int collectibleId)
        {
            return false;
        }

        public bool SetCollectibleOwned(int roomId, int collectibleId)
        {
            // Ownership is never recorded; false tells the caller nothing was newly collected.
            return false;
        }

        public bool IsCollectiblePartOfCompletedWinPattern(int roomId, int collectibleId)
        {
            return false;
        }

        public float CollectionCompletionProgress(int roomId)
        {
            return 0.0f;
        }

        public bool IsCollectionComplete(int roomId)
        {
            return false;
        }

        public int GetNumCollectiblesOwned(int roomId)
        {
            return 0;
        }
    }
}
