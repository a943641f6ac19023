/*
 * Supplies an empty flash-tournament reward record implementing IUserFlashTournamentRewardData,
 * reached through a lazily created shared Instance. Each member calls S8Debug.LogMethod and then
 * reports zero, false or an empty string. The reward lists are new and empty on each call.
 */
using Belsavel.Core;
using Belsavel.Rewards;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    class NullUserFlashTournamentRewardData : IUserFlashTournamentRewardData
    {
        static NullUserFlashTournamentRewardData _instance;

        public NullUserFlashTournamentRewardData() { }
        public static NullUserFlashTournamentRewardData Instance
        {
            get 
            { 
                // Created on the first read of Instance and reused afterwards.
                if (_instance == null) 
                {
                    _instance = new NullUserFlashTournamentRewardData();
                }
                return _instance;
            }
        }

        public int BracketId { get { S8Debug.LogMethod(); return 0; } }
        public int Rank { get { S8Debug.LogMethod(); return 0; } }
        public bool IsWinningTeam { get { S8Debug.LogMethod(); return false; } }
        public string TournamentNameColor { get { S8Debug.LogMethod(); return string.Empty; } }
        public string TournamentName { get { S8Debug.LogMethod(); return string.Empty; } }
        public string TournamentNameTitle { get { S8Debug.LogMethod(); return string.Empty; } }
        public string RewardDescription { get { S8Debug.LogMethod(); return string.Empty; } }


        public List<IReward> GetTeamRewardsForDisplay() { S8Debug.LogMethod(); return new List<IReward>(); }
        public List<IReward> GetIndividualRewardsForDisplay() { S8Debug.LogMethod(); return new List<IReward>(); }
        /// <summary>
        /// Returns false without collecting anything, so there is never a reward to grant.
        /// </summary>
        public bool CollectRewards() { S8Debug.LogMethod(); return false; }
    }
}
