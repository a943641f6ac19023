/*
 * Holds one user's progress in a tournament on top of its message. MatchData, a list of wrappers,
 * is kept in step with the message's matchesPlayed list, so edits made through the wrappers land
 * in the message. AddNewMatchData grows both lists together, and AddRoundResult writes into the
 * last round of the last match. Name, Facebook id and level come from the message's high score
 * match, and both shown flags write straight back to the message.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Tournament
{
    public class UserTournamentRoomData : IUserTournamentRoomData
    {
        private UserTournamentRoomDataMessage _message;

        public UserTournamentRoomData(UserTournamentRoomDataMessage message)
        {
            // The message must not be null, because its fields are read right below.
            _message = message;
            MatchData = new List<TournamentMatchUserData>();
            
            // Parse match data
            if(_message.matchesPlayed != null)
            {
                for (int i = 0; i < _message.matchesPlayed.Count; i++)
                {
                    TournamentMatchUserData match = new TournamentMatchUserData ( _message.matchesPlayed [i] );
                    MatchData.Add (match);
                }
            }
        }

        public TournamentId TournamentId
        {
            get
            {
                return new TournamentId(_message.tournamentId);
            }
        }

        public string DisplayName
        {
            get
            {
                return _message.highScoreMatch.userName;
            }
            set
            {
                _message.highScoreMatch.userName = value;
            }
        }

        public int UserId
        {
            // Returns placeholder for interface requirement. Self doesn't store userId elsewhere; redundant to get from user context
            get { return 0; }
        }

        public string FbUserId
        {
            get
            {
                return _message.highScoreMatch.fbuid;
            }
        }

        public int UserLevel
        {
            get
            {
                return _message.highScoreMatch.level;
            }
        }

        public bool HasGrandPrizeShown 
        {
            get { return _message.grandPrizeShown; }
            set { _message.grandPrizeShown = value; } 
        }

        public bool HasWinPatternsShown 
        {
            get { return _message.winPatternsShown; }
            set { _message.winPatternsShown = value; }
        }

        public int CurrentMatchNumber
        {
            get
            {
                // The next match to play is one past those stored: with two matches recorded this
                // returns 3.
                return MatchData.Count + 1;
            }
            set
            {
                //should never set; if we do, it's logged and ignored.
                S8Debug.LogMethod ();
            }
        }

        public List<TournamentMatchUserData> MatchData { get; private set; }
    
        public TournamentMatchUserData AddNewMatchData()
        {
            UserTournamentMatchMessage newUserMatchMessage = new UserTournamentMatchMessage();
            TournamentMatchUserData newMatch = new TournamentMatchUserData ( newUserMatchMessage );
            // Creating the list here lets the new message be added even when the server sent no
            // matches, which keeps both lists the same length.
            if(_message.matchesPlayed == null)
            {
                _message.matchesPlayed = new List<UserTournamentMatchMessage>();
            }
            MatchData.Add ( newMatch );
            _message.matchesPlayed.Add ( newUserMatchMessage );
            return newMatch;
        }

        public void AddRoundResult(int score, int cardsPlayed)
        {
            // Does nothing when there is no match yet or when the last match yields no last round;
            // otherwise the last round's score and cards played are overwritten.
            if(MatchData.IsEmpty())
            {
                return;
            }
            
            TournamentMatchUserData lastMatch = MatchData.GetLast ();
            TournamentRoundUserData lastRound = lastMatch.RoundData.GetLast();
            
            if(lastRound == null)
            {
                return;
            }
            lastRound.Score = score;
            lastRound.CardsPlayed = cardsPlayed;
        }
    }
}
