/*
 * Builds a view of one tournament room by combining a room message with its group message. Timing
 * and multipliers come from the room; display order, level gate and tutorial come from the group.
 * Every property has a private setter, and the cost and reward schedules are built once in the
 * constructor. Later changes to the messages therefore surface only through RoomId, which still
 * reads the stored room message. The time checks share one convention: a now of 0 means
 * TimeUtils.Now, and a room is active in the half-open window from StartTime up to, but not
 * including, EndTime.
 */
using UnityEngine;
using Belsavel.LorreNo;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Events;
using Belsavel.Game.Bingo;
using Belsavel.Game.Events;
using Belsavel.Currency;
using Belsavel.Rewards;

namespace Belsavel.Game.Tournament
{
    public class TournamentRoomData : ITournamentRoomData
    {
        private TournamentRoomDataMessage _roomMessage;
        private TournamentGroupDataMessage _groupMessage;

        public TournamentRoomData(TournamentRoomDataMessage roomMessage, TournamentGroupDataMessage tournamentGroupDataMessage)
        {
            _roomMessage = roomMessage;
            _groupMessage = tournamentGroupDataMessage;

            // Assign data locally so we can modify and not worry about updates using the same reference
            TournamentId = new TournamentId(_roomMessage.tournamentId);
            TournamentGroupId = _roomMessage.tournamentGroupId;

            StartTime = _roomMessage.startTime;
            EndTime = _roomMessage.endTime;
            AlmostExpiredBeforeGameTime = 0;
            MultiplierData = new TournamentScoreMultiplierData(_roomMessage.scoreMultipliers);

            DisplayOrder = _groupMessage.displayOrder;
            MinLevel = _groupMessage.minLevel;
            TutorialId = _groupMessage.gameIntroTutorialId;

            // When the group has no display info, DisplayInfo falls back to the shared null
            // display info, so callers get an object rather than null.
            DisplayInfo = (_groupMessage.tournamentGameTypDisplayInfo != null) ? (IGameTypeDisplayInfo)new GameTypeDisplayInfo(_groupMessage.tournamentGameTypDisplayInfo) : NullGameTypeDisplayInfo.Instance;

            // cost schedule
            CostSchedule = new Schedule<int, Belsavel.Currency.ICurrencyCost>();
            if (_roomMessage.tournamentCostSchedule != null)
            {
                var schedule = _roomMessage.tournamentCostSchedule;
                // keys and values are parallel arrays, and the loop is driven by keys, so values
                // needs an entry at every key index.
                for(int i = 0; i < schedule.keys.Length; i++)
                {
                    ICurrencyCost gameCost = GameCurrencyCost.CreateGameCurrencyCost(schedule.values[i]);
                    CostSchedule.UpdateStepValue(schedule.keys[i], gameCost);
                }
            }

            RewardSchedule = ITournamentRoomDataUtils.GenerateRewardSchedule(_roomMessage.rewardSchedule);
        }
        
        #region ITournamentRoomData
        
        public TournamentId TournamentId { get; private set; }
        public int TournamentGroupId { get; private set; }

        public long StartTime { get; private set; }
        public long EndTime { get; private set; }
        public long AlmostExpiredBeforeGameTime { get; private set; }
        
        public int DisplayOrder { get; private set; }
        public int MinLevel { get; private set; }
        public int TutorialId { get; private set; }
        public IGameTypeDisplayInfo DisplayInfo { get; private set; }

        public Schedule<int, ICurrencyCost> CostSchedule { get; private set; }
        public Schedule<int, List<IReward>> RewardSchedule { get; private set; }
        public TournamentScoreMultiplierData MultiplierData { get; private set; }

        public List<IReward> GrandPrizeReward
        {
            get
            {
                return RewardForPosition(1);
            }
        }

        public int RoomId
        {
            get
            {
                return _roomMessage.roomId;
            }
        }

        public List<IReward> RewardForPosition(int position)
        {
            // Positions are 1-based: 0 or a negative position returns an empty list instead of
            // doing a schedule lookup, and GrandPrizeReward asks for position 1.
            if(position < 1)
            {
                return new List<IReward>();
            }

            return RewardSchedule.GetCurrentValue(position);
        }

        public bool IsUnlocked
        {
            get
            {
                return GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level >= MinLevel;
            }
        }

        public bool IsActive(long now = 0)
        {
            now = (now == 0) ? TimeUtils.Now : now;
            // With StartTime 100 and EndTime 200, now values of 100 and 199 are active, while 200
            // is not active and makes IsExpired true.
            return now >= StartTime && now < EndTime;
        }

        public bool IsExpired(long now = 0)
        {
            now = (now == 0) ? TimeUtils.Now : now;
            return now >= EndTime;
        }

        public long GetTimeRemaining(long now = 0)
        {
            now = (now == 0) ? TimeUtils.Now : now;
            
            // The result is 0 outside the active window, both before the start and after the end;
            // with EndTime 200 and now 150 it returns 50.
            if(!IsActive(now))
            {
                return 0;
            }
            
            return EndTime - now;
        }
        #endregion
    }
}
