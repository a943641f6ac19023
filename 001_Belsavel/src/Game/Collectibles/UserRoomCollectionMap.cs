using Belsavel.Core;
using Belsavel.Game.Bingo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belsavel.Game.Collectibles
{
    /// <summary>
    /// A container for a user's room collections, backed by a map instead of a list due to smaller amortized time complexity and this is more appropriate since the collection order is unimportant.
    /// </summary>
    public class UserRoomCollectionMap : GameContextModel<UserRoomCollectionListMessage>, IUserCollectionDataProvider
    {
        /// <summary>
        /// Raised once per win pattern newly completed by a tile, with the room ID, the number of
        /// patterns already complete before it, and the pattern; the empty default handler lets it
        /// be invoked without a null check.
        /// </summary>
        public event Action<int, int, WinPattern> WinPatternCompleted = (a, b, c) => { };
        public event Action<int> CollectionCompleted = (a) => { };
        // A mapping from the room ID to the collection for quick access.
        private Dictionary<int, BitMaskBasedUserRoomCollection> _roomCollectionMap = new Dictionary<int, BitMaskBasedUserRoomCollection>();
        // A bit mask representing whether the collectibles are initially owned or not.
        private int _initialCollectibleMask;
        // The cached count of the number of initial collectible IDs.
        private int _initialCollectibleCount;
        // The collection WinPattern provider.
        private ICollectionWinPatternDataProvider _winPatternDataProvider;
        // The helpful model containing other useful calculations related to WinPatterns.
        private WinPatternModel _winPatternModel;

        /// <summary>
        /// Builds without a win pattern provider, so patterns start empty, then loads the room
        /// collections from the message.
        /// </summary>
        public UserRoomCollectionMap(UserRoomCollectionListMessage data, int maxCollectibleId, int[] initialCollectibleIds) : this(maxCollectibleId, initialCollectibleIds, null)
        {
            HandleDataUpdated(data);
        }

        public UserRoomCollectionMap(int maxCollectibleId, int[] initialCollectibleIds, ICollectionWinPatternDataProvider winPatternDataProvider)
        {
            MaxCollectibleId = maxCollectibleId;
            InitialCollectibleIds = initialCollectibleIds;
            // Initial collectibles are folded into one mask that every room collection ORs into
            // its owned mask, so they always count as owned.
            _initialCollectibleMask = GetInitialCollectibleMask(initialCollectibleIds);
            _initialCollectibleCount = initialCollectibleIds.Length;
            _winPatternDataProvider = winPatternDataProvider;

            // The model is rebuilt whenever the provider publishes new patterns; without a
            // provider an empty pattern map keeps the model non-null for later lookups.
            if (_winPatternDataProvider != null)
            {
                HandleCollectionWinPatternsUpdated(_winPatternDataProvider.CollectionWinPatterns);
                _winPatternDataProvider.CollectionWinPatternsUpdated += HandleCollectionWinPatternsUpdated;
            }
            else
            {
                HandleCollectionWinPatternsUpdated(new WinPatternMap());
            }
        }

        public IEnumerable<IUserRoomCollection> UserRoomCollections
        {
            get
            {
                foreach (var roomCollection in _roomCollectionMap.Values)
                {
                    yield return roomCollection;
                }
            }
        }

        public int[] InitialCollectibleIds { get; private set; }

        public int MaxCollectibleId { get; private set; }

        protected override void HandleOnDispose()
        {
            if (_winPatternDataProvider != null)
            {
                _winPatternDataProvider.CollectionWinPatternsUpdated -= HandleCollectionWinPatternsUpdated;
            }
        }

        private void HandleCollectionWinPatternsUpdated(WinPatternMap winPatterns)
        {
            _winPatternModel = new WinPatternModel(winPatterns);
        }

        /// <summary>
        /// Retrieves the bit mask representing whether or not the collectible IDs are owned or not from the initial collectible IDs array.
        /// </summary>
        /// <param name="initialCollectibleIds">The initial collectible IDs array.</param>
        /// <returns>Returns the bit mask representing all of the initial collectible IDs.</returns>
        private int GetInitialCollectibleMask(int[] initialCollectibleIds)
        {
            int initialCollectibleMask = 0;
            for (int i = 0; i < initialCollectibleIds.Length; i++)
            {
                // IDs are 1-based and wrap into 32 bits, so ID 1 sets bit 0 and ID 3 sets bit 2:
                // IDs {1, 3} give mask 0b101 = 5.
                initialCollectibleMask = initialCollectibleMask | (1 << ((initialCollectibleIds[i] - 1) & 0x1F));
            }

            return initialCollectibleMask;
        }

        public bool IsCollectionComplete(int roomId)
        {
            return LoadByRoomId(roomId).IsComplete;
        }

        public bool IsCollectibleOwned(int roomId, int collectibleId)
        {
            return LoadByRoomId(roomId).IsCollectibleOwned(collectibleId);
        }

        /// <summary>
        /// Returns true only if the collectible was newly owned; a room never seen before gets a
        /// fresh collection created on demand.
        /// </summary>
        public bool SetCollectibleOwned(int roomId, int collectibleId)
        {
            if (!_roomCollectionMap.ContainsKey(roomId))
            {
                var roomMessage = new UserRoomCollectionMessage();
                roomMessage.roomId = roomId;
                // A new room gets an initial count of zero, unlike rooms loaded from data, so its
                // completion progress counts the initial collectibles too.
                _roomCollectionMap[roomId] = new BitMaskBasedUserRoomCollection(roomMessage, MaxCollectibleId, _initialCollectibleMask, 0);

                // The new room message is appended to the backing data so the in-memory list and
                // the collection map refer to the same message.
                if (Data != null)
                {
                    Data.values = Data.values ?? new UserRoomCollectionMessage[0];
                    Array.Resize(ref Data.values, Data.values.Length + 1);
                    Data.values[Data.values.Length - 1] = roomMessage;
                }
            }

            BitMaskBasedUserRoomCollection roomCollection = _roomCollectionMap[roomId];
            if (!roomCollection.SetCollectibleOwned(collectibleId))
            {
                return false;
            }

            // Tile indices are 0-based, so collectible ID 1 is tile 0.
            var winPatternTileUpdateResult =
                _winPatternModel.GetWinningPatternsCompletedByTileIndex(roomCollection.OwnedCollectionMask, collectibleId - 1);

            // The total includes the patterns this tile just completed, so subtracting them gives
            // the count before this tile; e.g. total 5 with 2 new means the events carry 3 and
            // then 4.
            int numPreviousCompletedTotalWinPatterns =
                winPatternTileUpdateResult.TotalCompletedWinPatterns - winPatternTileUpdateResult.WinPatternsCompletedByTile.Count;

            foreach (WinPattern completedWinPattern in winPatternTileUpdateResult.WinPatternsCompletedByTile.WinPatterns)
            {
                WinPatternCompleted(roomId, numPreviousCompletedTotalWinPatterns, completedWinPattern);
                numPreviousCompletedTotalWinPatterns++;
            }

            // Raised after the pattern events, so listeners see patterns before the completion.
            if (winPatternTileUpdateResult.IsCollectionComplete)
            {
                CollectionCompleted(roomId);
            }

            return true;
        }

        /// <summary>
        /// True only when the collectible is owned and at least one pattern through its tile is
        /// complete under the current mask.
        /// </summary>
        public bool IsCollectiblePartOfCompletedWinPattern(int roomId, int collectibleId)
        {
            if (!_roomCollectionMap.ContainsKey(roomId))
            {
                return false;
            }

            BitMaskBasedUserRoomCollection roomCollection = _roomCollectionMap[roomId];
            if (!roomCollection.IsCollectibleOwned(collectibleId))
            {
                return false;
            }

            var winPatternTileUpdateResult =
                _winPatternModel.GetWinningPatternsCompletedByTileIndex(roomCollection.OwnedCollectionMask, collectibleId - 1);

            return winPatternTileUpdateResult.WinPatternsCompletedByTile.Count > 0;
        }

        public int GetNumCollectiblesOwned(int roomId)
        {
            return LoadByRoomId(roomId).NumCollectiblesOwned;
        }

        public float CollectionCompletionProgress(int roomId)
        {
            return LoadByRoomId(roomId).CompletionProgress();
        }

        /// <summary>
        /// Rebuilds every room from scratch; null data or null values leave no rooms at all.
        /// </summary>
        protected override void HandleDataUpdated(UserRoomCollectionListMessage data)
        {
            _roomCollectionMap.Clear();
            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; i++)
            {
                var userRoomCollectionProto = data.values[i];
                var userRoomCollection = new BitMaskBasedUserRoomCollection(userRoomCollectionProto, MaxCollectibleId, _initialCollectibleMask, _initialCollectibleCount);
                _roomCollectionMap[userRoomCollectionProto.roomId] = userRoomCollection;
            }
        }

        /// <summary>
        /// Unknown rooms fall back to a read-only default that owns only the initial collectibles.
        /// </summary>
        private IUserRoomCollection LoadByRoomId(int roomId)
        {
            // If we can't find it, then that means we are missing the dynamic GCM. This should never happen except in unit tests.
            if (!_roomCollectionMap.ContainsKey(roomId))
            {
                return new DefaultUserRoomCollection(InitialCollectibleIds, roomId);
            }

            return _roomCollectionMap[roomId];
        }
    }

    /// <summary>
    /// Ownership is a 32-bit mask over collectible IDs 1 to 32, stored directly in the backing
    /// message so changes show up in the data.
    /// </summary>
    public class BitMaskBasedUserRoomCollection : IUserRoomCollection
    {
        // The underlying message.
        private UserRoomCollectionMessage _message;
        // The max number of collectibles in the room.
        private int _maxCollectibleId;
        // The number of initial collectibles that the user has.
        private int _initialCollectibleIdCount;

        public BitMaskBasedUserRoomCollection(UserRoomCollectionMessage message, int maxCollectibleId, int initialCollectibleIdMask = 0, int initialCollectibleIdCount = 0)
        {
            _message = message;
            _message.ownedCollectionMask |= initialCollectibleIdMask;
            // Clamped to 32 because the mask holds only 32 bits.
            _maxCollectibleId = MathUtils.Clamp(maxCollectibleId, 0, 32);
            _initialCollectibleIdCount = initialCollectibleIdCount;
        }

        public int RoomId
        {
            get { return _message.roomId; }
        }

        /// <summary>
        /// Returns true if the user has completed the collection.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                // The 64-bit shift lets 32 collectibles give all 32 bits set, which cast to int is
                // -1; e.g. 5 collectibles need mask 0b11111 = 31.
                return _message.ownedCollectionMask == (int)((1L << _maxCollectibleId) - 1);
            }
        }

        /// <summary>
        /// The number of collectibles the user has
        /// </summary>
        public int NumCollectiblesOwned
        {
            get
            {
                int count = 0;
                // Each pass clears the lowest set bit, so the loop runs once per owned
                // collectible; e.g. 0b1011 takes 3 passes.
                for (int localOwnedMask = _message.ownedCollectionMask; localOwnedMask != 0; count++)
                {
                    localOwnedMask &= localOwnedMask - 1;
                }

                return count;
            }
        }

        public int OwnedCollectionMask
        {
            get { return _message.ownedCollectionMask; }
        }

        public bool IsCollectibleOwned(int collectibleId)
        {
            // Compares against zero with > 0, so bit 31 (collectible 32) makes the int negative.
            return (_message.ownedCollectionMask & (1 << (collectibleId - 1))) > 0;
        }

        /// <summary>
        /// returns true if the collectible was newly collected, false if it was previously collected or if there is an error.
        /// </summary>
        public bool SetCollectibleOwned(int collectibleId)
        {
            if (IsCollectibleOwned(collectibleId))
            {
                return false;
            }

            // Out-of-range IDs are rejected here, after the owned check, so no bit outside 1 to
            // the max is ever set.
            if (collectibleId <= 0 || collectibleId > _maxCollectibleId)
            {
                return false;
            }

            // 0-base the index
            _message.ownedCollectionMask |= 1 << ((collectibleId - 1) & 0x1F);
            return true;
        }

        /// <summary>
        /// The progress (excluding the initial collectibles).
        /// </summary>
        public float CompletionProgress()
        {
            // Initial collectibles are removed from both parts; e.g. 10 max, 2 initial, 6 owned
            // gives (6-2)/(10-2) = 0.5.
            float num = NumCollectiblesOwned - _initialCollectibleIdCount;
            float den = _maxCollectibleId - _initialCollectibleIdCount;

            // Avoid divide by 0 error.
            if (den <= 0)
            {
                return 0;
            }

            return num / den;
        }
    }
}
