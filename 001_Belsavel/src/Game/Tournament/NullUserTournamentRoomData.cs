/*
 * Provides an empty per-user tournament room record implementing IUserTournamentRoomData, exposed
 * as a shared, lazily created Instance. Every getter calls S8Debug.LogMethod and returns zero,
 * false, an empty string or a newly built object. Every setter and update only calls
 * S8Debug.LogMethod, so no value written to it is kept.
 */
using Belsavel.Core;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    public class NullUserTournamentRoomData : IUserTournamentRoomData
    {
        static NullUserTournamentRoomData _instance;

        public NullUserTournamentRoomData() { }
        public static NullUserTournamentRoomData Instance 
        { 
            get 
            { 
                if(_instance == null) 
                {
                    _instance = new NullUserTournamentRoomData();
                }
                return _instance;
            }
        }

        public TournamentId TournamentId { get { S8Debug.LogMethod(); return new TournamentId(); } }
        public string DisplayName { get { S8Debug.LogMethod(); return string.Empty; } }
        public int UserId { get { S8Debug.LogMethod(); return 0; } }
        public string FbUserId { get { S8Debug.LogMethod(); return string.Empty; } }
        public int UserLevel { get { S8Debug.LogMethod(); return 0; } }

        /// <summary>
        /// The setter discards the value, so setting this to true and reading it back still gives
        /// false.
        /// </summary>
        public bool HasGrandPrizeShown { 
            get { S8Debug.LogMethod(); return false; } 
            set { S8Debug.LogMethod(); }
        }
        public bool HasWinPatternsShown { 
            get { S8Debug.LogMethod(); return false; } 
            set { S8Debug.LogMethod(); }
        }
        
        public int CurrentMatchNumber {
            get { S8Debug.LogMethod(); return 0; }
            set { S8Debug.LogMethod(); } 
        }
        /// <summary>
        /// A fresh empty list on each read; adding to it does not change later reads.
        /// </summary>
        public List<TournamentMatchUserData> MatchData { get { S8Debug.LogMethod(); return new List<TournamentMatchUserData>(); } }

        public void UpdateMatchAtIndex(int index, TournamentMatchUserData userData) {
            S8Debug.LogMethod();
        }
        public void AddRoundResult(int score, int cardsPlayed) { S8Debug.LogMethod(); }
        /// <summary>
        /// Builds a match record from a new default UserTournamentMatchMessage but does not store
        /// it, so MatchData stays empty.
        /// </summary>
        public TournamentMatchUserData AddNewMatchData() { S8Debug.LogMethod(); return new TournamentMatchUserData(new UserTournamentMatchMessage()); }

    }
}
