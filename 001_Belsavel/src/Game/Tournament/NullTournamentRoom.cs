/*
 * Stands in for a tournament room when no real room data is available, implementing
 * ITournamentRoomData with neutral answers: zeros, false, and empty or default-built objects. One
 * shared object is created lazily through Instance. Every property and method first calls
 * S8Debug.LogMethod and then returns its fixed value. Reference-typed results are built anew on
 * each call, so callers never share them and any change made to one is lost.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Currency;
using Belsavel.Rewards;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
    class NullTournamentRoom: ITournamentRoomData
    {
        /// <summary>
        /// Null until Instance is first read; after that it holds the one shared object.
        /// </summary>
        static NullTournamentRoom _instance;
        /// <summary>
        /// The constructor is public, so code can still create separate instances besides the
        /// shared one.
        /// </summary>
        public NullTournamentRoom() {}
        public static NullTournamentRoom Instance
        {
            get 
            { 
                // Lazy creation: the first read builds the object, and later reads return that
                // same object.
                if (_instance == null) {
                    _instance = new NullTournamentRoom();
                }
                return _instance;
            }
        }

        public TournamentId TournamentId { get { S8Debug.LogMethod(); return new TournamentId(); } }
        public int TournamentGroupId { get { S8Debug.LogMethod(); return 0; } }
        public long StartTime { get { S8Debug.LogMethod(); return 0; } }
        public long EndTime { get { S8Debug.LogMethod(); return 0; } }
        public long AlmostExpiredBeforeGameTime { get { S8Debug.LogMethod(); return 0; } }
        public int DisplayOrder { get { S8Debug.LogMethod(); return 0; } }
        public int MinLevel { get { S8Debug.LogMethod(); return 0; } }
        public int TutorialId { get { S8Debug.LogMethod(); return 0; } }

        public Game.Bingo.IGameTypeDisplayInfo DisplayInfo { get { S8Debug.LogMethod(); return new Game.Bingo.GameTypeDisplayInfo(); } }
        public bool IsUnlocked { get { S8Debug.LogMethod(); return false; } }

        /// <summary>
        /// A new empty schedule is built on every read, so entries added to it are not seen by the
        /// next caller.
        /// </summary>
        public Schedule<int, ICurrencyCost> CostSchedule { get { S8Debug.LogMethod(); return new Schedule<int, ICurrencyCost>();} }
        public Schedule<int, List<IReward>> RewardSchedule { get { S8Debug.LogMethod(); return new Schedule<int, List<IReward>>();} }
        public List<IReward> GrandPrizeReward { get { S8Debug.LogMethod(); return new List<IReward>(); } }
        public int RoomId { get { S8Debug.LogMethod(); return 0; } }

        public TournamentScoreMultiplierData MultiplierData { get { S8Debug.LogMethod(); return new TournamentScoreMultiplierData(new TournamentScoreMultiplierDataMessage()); } }

        public List<IReward> RewardForPosition(int position) { S8Debug.LogMethod(); return new List<IReward>(); }
        /// <summary>
        /// IsActive and IsExpired both answer false for any time, so the room counts as neither
        /// running nor finished. GetTimeRemaining likewise reports 0.
        /// </summary>
        public bool IsActive(long time) { S8Debug.LogMethod(); return false; }
        public bool IsExpired(long time) { S8Debug.LogMethod(); return false; }
        public long GetTimeRemaining(long currentTime) { S8Debug.LogMethod(); return 0; }
    }
}
