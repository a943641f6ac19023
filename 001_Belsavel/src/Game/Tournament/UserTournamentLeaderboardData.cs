/*
 * Presents one leaderboard entry from a server message. When IsPlayer finds the entry's user id
 * equal to the signed-in user's id, live local data replaces the message's name, Facebook id and
 * level. Rank, cards played and scores are always read from the message.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Social;
using Belsavel.LorreNo;

namespace Belsavel.Game.Tournament
{
    public class UserTournamentLeaderboardData
    {
        private UserTournamentLeaderboardMessage _message;

        public UserTournamentLeaderboardData(UserTournamentLeaderboardMessage leaderboardMessage)
        {
            _message = leaderboardMessage ?? new UserTournamentLeaderboardMessage();
        }

        public int TournamentId
        {
            get
            {
                return _message.tournamentId;
            }
        }

        public string DisplayName
        {
            get
            {
                // Priority: for the player with Facebook connected, the profile's full name;
                // otherwise the message's name; and if that is empty, the shared me or guest
                // string, chosen by IsPlayer.
                if(IsPlayer && FacebookManager.Instance.IsConnected())
                {
                    return FacebookManager.Instance.GetMyProfile().Fullname;
                }
                else if(string.IsNullOrEmpty(_message.userName))
                {
                    return IsPlayer ? AppSharedStrings.GeneralMe : AppSharedStrings.GeneralGuest;
                }
                else
                {
                    return _message.userName;
                }
            }
        }

        public int Rank
        {
            get
            {
                return _message.rank;
            }
        }

        public string FbUserId
        {
            get
            {
                return IsPlayer ? FacebookManager.Instance.GetMyUserId() : _message.fbuid;
            }
        }

        public int UserId
        {
            get
            {
                return _message.userId;
            }
        }

        public int UserLevel
        {
            get
            {
                return IsPlayer ? GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level : _message.level;
            }
        }

        public int CardsPlayed
        {
            get
            {
                return _message.cardsPlayed;
            }
        }

        /// <summary>
        /// RoundsPlayed, TotalScore and GetRoundScore all index the scores array directly, so they
        /// depend on the message carrying one. An empty array gives 0 rounds, a total of 0 and
        /// HasPlayed false.
        /// </summary>
        public int RoundsPlayed
        {
            get
            {
                return _message.scores.Length;
            }
        }

        /// <summary>
        /// The total of all round scores.
        /// </summary>
        public int TotalScore
        {
            get
            {
                return _message.scores.Sum(score => score);
            }
        }

        public bool HasPlayed
        {
            get
            {
                return RoundsPlayed > 0;
            }
        }

        public bool IsPlayer
        {
            get
            {
                return UserId == GameContextModel<IUserInfoMessage, UserInfo>.Instance.Id;
            }
        }

        public int? GetRoundScore(int round)
        {
            // round is a zero-based index into scores; for scores {10, 20}, round 1 gives 20 and
            // round 2 gives null.
            if(_message.scores.ContainsIndex(round))
            {
                return _message.scores[round];
            }
            else
            {
                return null;
            }
        }
    }
}
