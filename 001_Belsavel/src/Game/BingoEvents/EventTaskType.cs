/*
 * Event task kinds numbered from 1, so a default zero value names no member.
 */
namespace Belsavel.Game.BingoEvents
{
    public enum EventTaskType
    {
        WordsOfTheWeek      = 1,
        MysteryPuzzle       = 2,
        FlashTournament     = 3,
    }
}
