/*
 * Exposes one round of a match as a view onto a shared message. Score and cards played are read
 * from and written to the message's scores and cardsPlayed collections at the same index, so that
 * index must be valid in both.
 */
using Belsavel.Game.Tournament;

namespace Belsavel.Game
{
    public class TournamentRoundUserData
    {
        private UserTournamentMatchMessage _message;
        private int _index;

        public TournamentRoundUserData(UserTournamentMatchMessage msg, int index)
        {
            _message = msg;
            _index = index;
        }

        public int Score
        {
            get { return _message.scores[_index]; }
            set { _message.scores[_index] = value; }
        }

        public int CardsPlayed
        {
            get { return _message.cardsPlayed[_index]; }
            set { _message.cardsPlayed[_index] = value; }
        }
    }
}
