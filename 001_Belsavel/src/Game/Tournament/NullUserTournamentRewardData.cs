using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Game.Tournament
{
    class NullUserTournamentRewardData : IUserTournamentRewardData
    {
        static NullUserTournamentRewardData _instance;

        public NullUserTournamentRewardData() { }
        public static NullUserTournamentRewardData Instance 
        { 
            get 
            { 
                if(_instance == null) 
                {
                    _instance = new NullUserTournamentRewardData();
                }
                return _instance;
            }
        }

        public int TournamentId { get { S8Debug.LogMethod(); return 0; } }
        public int TournamentGroupId { get { S8Debug.LogMethod(); return 0; } }
        public int Rank { get { S8Debug.LogMethod(); return 0; } }

        public List<IReward> GetRewardsForDisplay() { S8Debug.LogMethod(); return new List<IReward>(); }
        /// <summary>
        /// Always false, and nothing is collected.
        /// </summary>
        public bool CollectRewards() { S8Debug.LogMethod(); return false; }
    }
}
