/*
 * Wraps a flash-tournament message as read-only room data. The message constructor swaps a null
 * message for an empty one and builds a cost schedule from its parallel key and value arrays. It
 * also builds a reward schedule from the bracket rewards. Most properties then read straight from
 * the stored message reference, so later changes to the message show through them, while the two
 * schedules are built once. Start and end times come from the first and last bracket end times.
 * The time checks use the caller's time, or the current time when given zero.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game.Bingo;
using Belsavel.Rewards;
using Belsavel.Social;
using Belsavel.LorreNo;
using Belsavel.Game.API;
using Belsavel.Game.Events;
using Belsavel.Events;

namespace Belsavel.Game.Tournament
{
    public class UserFlashTournamentData : ITournamentRoomData
    {
        /// <summary>
        /// Stays null only after the parameterless constructor, so any getter that reads it needs
        /// the message constructor to have run.
        /// </summary>
        public UserFlashTournamentDataMessage _data;

        /// <summary>
        /// Sets only TournamentId; the message, CostSchedule and RewardSchedule stay null, so the
        /// time checks and message getters can't be used on an instance built this way.
        /// </summary>
        public UserFlashTournamentData()
        {
            _data = null;
            this.TournamentId = new TournamentId(null);
        }

        public UserFlashTournamentData(UserFlashTournamentDataMessage message)
        {
            // Replacing null with an empty message lets the schedule building below and every
            // getter run against default values.
            if (message == null)
            {
                message = new UserFlashTournamentDataMessage();
            }

            _data = message;
            this.TournamentId = new TournamentId(null, _data.bracketId);

            this.CostSchedule = new Schedule<int, ICurrencyCost>();
            if (_data.costSchedule != null)
            {
                // Keys and values are parallel arrays: values[i] is stored under step keys[i], and
                // the loop runs over values' length, so keys must be at least as long. With keys
                // {1, 5} and values {a, b}, step 1 gets a's cost and step 5 gets b's.
                for (int i = 0; i < _data.costSchedule.values.Length; i++)
                {
                    this.CostSchedule.UpdateStepValue(_data.costSchedule.keys[i], new GameCurrencyCost(_data.costSchedule.values[i]));
                }
            }

            // Runs on the same bracket rewards just before the schedule is generated from them, so
            // whatever ordering it applies is what the schedule is built from.
            ITournamentRoomDataUtils.SortRewardCurrencies(_data.bracketRewards);

            this.RewardSchedule = ITournamentRoomDataUtils.GenerateRewardSchedule(_data.bracketRewards);
        }

        public TournamentId TournamentId { get; private set; }

        public int TournamentGroupId
        {
            get
            {
                return _data.tournamentGroupId;
            }
        }

        public long StartTime
        {
            get
            {
                // The first bracket end time is taken as the start, and EndTime uses the last one,
                // so together they span the whole list.
                return _data.bracketEndTimes.GetFirst();
            }
        }

        public long EndTime
        {
            get
            {
                return _data.bracketEndTimes.GetLast();
            }
        }

        public long AlmostExpiredBeforeGameTime
        {
            get
            {
                return _data.almostExpiredBeforeGameTime;
            }
        }

        public int RoomId
        {
            get
            {
                return _data.roomId;
            }
        }

        public int DisplayOrder
        {
            get
            {
                return _data.displayOrder;
            }
        }

        public int MinLevel
        {
            get
            {
                return _data.minLevel;
            }
        }

        public bool IsUnlocked
        {
            get
            {
                // Reads the user's level at call time, so the result follows level-ups without
                // rebuilding this object.
                return GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level >= _data.minLevel;
            }
        }

        public int TutorialId
        {
            get
            {
                return _data.tutorialId;
            }
        }

        public IGameTypeDisplayInfo DisplayInfo
        {
            get
            {
                // A new wrapper is built on every read.
                GameTypeDisplayInfo displayInfo = new GameTypeDisplayInfo(_data.gameTypeDisplayInfo);
                return displayInfo;
            }
        }

        public string UserName
        {
            get
            {
                return _data.userName;
            }
        }

        public int BracketId
        {
            get
            {
                return _data.bracketId;
            }
        }

        public long EventStartTime
        {
            get
            {
                // These come straight from the message's event start and end, separate from
                // StartTime and EndTime, which come from the bracket end times.
                return _data.startTime;
            }
        }

        public long EventEndTime
        {
            get
            {
                return _data.endTime;
            }
        }

        public int EventId
        {
            get
            {
                return _data.eventId;
            }
        }

        public string BracketName
        {
            get
            {
                return _data.bracketName;
            }
        }

        public string BracketNameInnerShadowColor
        {
            get
            {
                return _data.bracketNameInnerShadowColor;
            }
        }

        public bool HasPlayedInEvent
        {
            get
            {
                return _data.hasPlayedInEvent;
            }
        }

        public bool HasPlayedInMostRecentTournament
        {
            get
            {
                return _data.hasPlayedInMostRecentTournament;
            }
        }

        public bool HasPlayedInFinalBracket
        {
            get
            {
                return _data.hasPlayedInFinalBracket;
            }
        }

        public bool HasSeenIntroDialog
        {
            get
            {
                return _data.hasSeenIntroDialog;
            }
        }

        public bool HasSeenAlmostExpiredDialog
        {
            get
            {
                return _data.hasSeenAlmostExpiredDialog;
            }
        }

        public bool HasSeenExpiredDialog
        {
            get
            {
                return _data.hasSeenExpiredDialog;
            }
        }

        public bool HasSeenGrandPrizeDialog
        {
            get
            {
                return _data.hasSeenGrandPrizeDialog;
            }
        }

        public bool HasSeenWinPatternDialog
        {
            get
            {
                return _data.hasSeenWinPatternDialog;
            }
        }

        public TournamentScoreMultiplierData MultiplierData { get; private set; }

        public Schedule<int, ICurrencyCost> CostSchedule { get; private set; }

        public Schedule<int, List<IReward>> RewardSchedule { get; private set; }

        public List<IReward> GrandPrizeReward
        {
            get
            {
                // Built from the group rewards on every read, unlike RewardSchedule, which is
                // built once in the constructor.
                return ITournamentRoomDataUtils.CreateReward(_data.groupRewards);
            }
        }

        public List<IReward> RewardForPosition(int position)
        {
            // Positions start at 1; zero or a negative position returns an empty list without
            // touching the schedule, and otherwise the schedule's value is returned with null as
            // the fallback passed in.
            if (position < 1)
            {
                return new List<IReward>();
            }
            return this.RewardSchedule.GetCurrentValue(position, null);
        }

        public bool IsActive(long now = 0)
        {
            // Zero means "now", so a literal time of 0 can't be checked; the active range is
            // half-open, StartTime <= now < EndTime.
            if (now == 0)
            {
                now = TimeUtils.Now;
            }
            return now >= this.StartTime && now < this.EndTime;
        }

        public bool IsExpired(long now = 0)
        {
            if (now == 0)
            {
                now = TimeUtils.Now;
            }
            // Strictly after EndTime, so at now == EndTime the tournament is neither active nor
            // expired.
            return now > this.EndTime;
        }

        public long GetTimeRemaining(long now = 0)
        {
            if (now == 0)
            {
                now = TimeUtils.Now;
            }
            // Goes negative once the end has passed; with EndTime 1000 and now 1200 the result is
            // -200.
            return this.EndTime - now;
        }
    }
}
