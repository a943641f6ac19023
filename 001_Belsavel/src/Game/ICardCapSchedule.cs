/*
 * Returns the card cap that applies at a given level.
 */
namespace Belsavel.Game {

    public interface ICardCapSchedule {
        int GetCardCap (int level);
    }
}
