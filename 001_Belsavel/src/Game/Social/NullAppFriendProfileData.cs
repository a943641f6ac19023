/*
 * A profile that carries no data. String properties return empty strings, numeric ones return
 * zero, quest ids return an empty array and collection progress is zero, and each accessor calls
 * S8Debug.LogMethod before returning.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Social.Message;
using Belsavel.Rewards;

namespace Belsavel.Game.Social
{
    public class NullAppFriendProfileData : IAppFriendProfileData
    {
        #region Singleton
        static NullAppFriendProfileData _instance;
        /// <summary>
        /// Creates the shared instance on first read. The constructor is public, so separate
        /// instances can also exist.
        /// </summary>
        public static NullAppFriendProfileData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NullAppFriendProfileData();
                }
                S8Debug.LogMethod();
                return _instance;
            }
        }
        #endregion

        #region Constructors
        public NullAppFriendProfileData() { }
        #endregion

        #region Properties
        public string ProfileId { get { S8Debug.LogMethod(); return string.Empty; } }
        public string Fbuid { get { S8Debug.LogMethod(); return string.Empty; } }
        public string Name { get { S8Debug.LogMethod(); return string.Empty; } }
        public string LevelString { get { S8Debug.LogMethod(); return string.Empty; } }
        public int Level { get { S8Debug.LogMethod(); return 0; } }
        public long Experience { get { S8Debug.LogMethod(); return 0; } }
        public int Bingos { get { S8Debug.LogMethod(); return 0; } }
        public int Daubs { get { S8Debug.LogMethod(); return 0; } }
        public int CardsPlayed { get { S8Debug.LogMethod(); return 0; } }
        public int BoostsUsed { get { S8Debug.LogMethod(); return 0; } }

        int[] _completedQuestIds;
        public int[] CompletedQuestIds
        {
            get
            {
                // The array is allocated on first read and the same empty array is returned
                // afterwards, so callers see a count of zero.
                if (_completedQuestIds == null)
                    _completedQuestIds = new int[0];
                
                S8Debug.LogMethod();
                return _completedQuestIds;
            }
        }
        public int TournamentsPlayed { get { S8Debug.LogMethod(); return 0; } }
        /// <summary>
        /// Zero makes FriendProfileViewController show its no-rank label.
        /// </summary>
        public int HighestTournamentRank { get { S8Debug.LogMethod(); return 0; } }
        #endregion

        #region Utility
        public float GetCollectibleCompletionPercentage(int roomId)
        {
            S8Debug.LogMethod();
            // A zero fraction renders as a 0 percent row in the collection list.
            return 0;
        }
        #endregion
    }
}
