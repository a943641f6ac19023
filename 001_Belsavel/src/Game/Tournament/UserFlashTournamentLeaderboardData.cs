/*
 * Wraps one flash-tournament leaderboard entry message as leaderboard data, and as ranked data
 * keyed by user id. Round scores are copied from the message into a list built lazily, and the
 * total score is their sum. When the entry belongs to the current user, the level, name and
 * Facebook id come from the local user and the Facebook manager rather than the message.
 * UpdateMatchData writes new scores into the message only when their total isn't lower, then drops
 * the cached list so the next read rebuilds it.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.Tournament;
using Belsavel.Game.API;
using Belsavel.Game.Events;
using Belsavel.Social;
using Belsavel.Events;
using Belsavel.Game;
using System.Collections.Generic;

namespace Belsavel.Game.Tournament
{
    public class UserFlashTournamentLeaderboardData : IUserFlashTournamentLeaderboardData, IRankedData
    {
        /// <summary>
        /// Held by reference: the Rank setter and UpdateMatchData write into this message.
        /// </summary>
        UserFlashTournamentLeaderboardMessage _message;
        /// <summary>
        /// Built from _message.scores on first read and reset to null by SetScores so the next read
        /// rebuilds it.
        /// </summary>
        private List<int> _roundScores;

        public UserFlashTournamentLeaderboardData(UserFlashTournamentLeaderboardMessage message)
        {
            _message = message;
        }

        #region IRankedData implementation
        int IRankedData.Id
        {
            get { return this.UserId; }
        }
        #endregion

        #region IUserFlashTournamentLeaderboardData implementation

        public int Score
        {
            get
            {
                // Summed again on every read; zero when there are no rounds.
                return this.RoundScores.Sum(score => score);
            }
        }

        public int Rank
        {
            get
            {
                return _message.rank;
            }
            set
            {
                _message.rank = value;
            }
        }

        public int UserId
        {
            get
            {
                return _message.userId;
            }
        }

        public int EventId
        {
            get
            {
                return _message.eventId;
            }
        }

        public int BracketId
        {
            get
            {
                return _message.bracketId;
            }
        }

        public int TeamId
        {
            get
            {
                return _message.teamId;
            }
        }

        public int IndividualRewardScheduleId
        {
            get
            {
                return _message.individualRewardScheduleId;
            }
        }

        public List<int> RoundScores
        {
            get
            {
                if (_roundScores == null)
                {
                    // A null scores array becomes an empty list, so Score is 0 and HasPlayed is
                    // false before any round is recorded.
                    if (_message.scores == null)
                    {
                        _roundScores = new List<int>();
                    }
                    else
                    {
                        _roundScores = new List<int>(_message.scores);
                    }
                }
                return _roundScores;
            }
        }

        public bool HasPlayed
        {
            get
            {
                return this.RoundScores.Count > 0;
            }
        }

        public int CardsPlayed
        {
            get
            {
                return _message.cardsPlayed;
            }
        }

        public int RewardState {
            get {
                return _message.rewardState;
            }
        }

        public int UserLevel
        {
            get
            {
                if (this.IsPlayer)
                {
                    return GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level;
                }
                return _message.userLevel;
            }
        }

        public string UserName
        {
            get
            {
                if (this.IsPlayer)
                {
                    return AppSharedStrings.GeneralMe;
                }
                return _message.userName;
            }
        }

        public string FbUserId
        {
            get
            {
                if (this.IsPlayer)
                {
                    return FacebookManager.Instance.GetMyUserId();
                }
                return _message.fbuid;
            }
        }

        public bool IsPlayer
        {
            get
            {
                // Compared with the current user's id on every read, so the local-user overrides
                // above apply only to that user's own row.
                return this.UserId == GameContextModel<IUserInfoMessage, UserInfo>.Instance.Id;
            }
        }

        public int? GetRoundScore(int round)
        {
            // A round index that ContainsIndex rejects gives null instead of an indexing error.
            if (this.RoundScores.ContainsIndex(round))
            {
                return this.RoundScores[round];
            }
            return null;
        }

        public bool UpdateMatchData(int[] scores, int totalCardsPlayed)
        {
            // Example: with stored rounds {100, 50} (150), new scores {100, 40} (140) are rejected
            // and false is returned. {100, 60} (160) is stored with the new card count and true is
            // returned, and an equal total is accepted too.
            int newScore = scores.Sum (score => score);

            if (newScore < this.Score)
            {
                // the backend will do this for us, but it is good to not bother with the request
                return false;
            }
            this.SetScores(scores);
            _message.cardsPlayed = totalCardsPlayed;
            return true;
        }
        #endregion

        private void SetScores(int[] scores)
        {
            // The caller's array itself goes into the message, so later changes to that array show
            // up in the message.
            _message.scores = scores;
            // Clearing the cache makes RoundScores, Score and HasPlayed reflect the new scores on
            // their next read.
            _roundScores = null;
        }
    }
}
