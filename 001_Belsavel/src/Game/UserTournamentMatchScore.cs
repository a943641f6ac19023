/*
 * A user's tournament match score, with a score array and card and round counts.
 */
namespace Belsavel.Game
{
    public struct UserTournamentMatchScore
    {
        public int score;
        public int[] scores;
        public int cardsPlayed;
        public int roundsPlayed;
    }
}
