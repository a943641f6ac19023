/*
 * Wraps one user tournament match message, whose scores and cardsPlayed lists hold one entry per
 * round at the same index. The constructor makes a round wrapper for each cardsPlayed entry, and
 * AddRound appends a zero to both lists and adds a wrapper for the new index, so the lists stay in
 * step. The totals sum the lists, and IsPaid reads and writes the message directly.
 */
using System.Collections.Generic;
using Belsavel.Game.Tournament;
using Belsavel.LorreNo;

namespace Belsavel.Game
{
    public class TournamentMatchUserData
    {
        private UserTournamentMatchMessage _message;
        public TournamentMatchUserData(UserTournamentMatchMessage msg)
        {
            _message = msg;
            RoundData = new List<TournamentRoundUserData>();

            for (int i = 0; i < msg.cardsPlayed.Count; i++)
            {
                RoundData.Add(new TournamentRoundUserData(msg, i));
            }
        }

        public int[] Scores
        {
            get { return _message.scores.ToArray(); }
        }

        public int[] CardsPlayed
        {
            get { return _message.cardsPlayed.ToArray(); }
        }

        public bool IsPaid
        {
            get { return _message.isPaid; }
            set { _message.isPaid = value; }
        }
        
        public List<TournamentRoundUserData> RoundData { get; private set; }

        public TournamentRoundUserData AddRound()
        {
            _message.scores.Add(0);
            _message.cardsPlayed.Add(0);
            TournamentRoundUserData roundData = new TournamentRoundUserData(_message, RoundData.Count);
            RoundData.Add(roundData);
            return roundData;
        }

        public int GetScore()
        {
            int total = 0;
            for (int i = 0; i < _message.scores.Count; i++)
            {
                total += _message.scores[i];
            }

            return total;
        }

        public int GetCardsPlayed()
        {
            return _message.cardsPlayed.Sum((int cardsPlayed) => { return cardsPlayed; });
        }
    }
}
