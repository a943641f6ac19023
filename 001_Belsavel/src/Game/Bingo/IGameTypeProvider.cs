/*
 * Looks up a GameType by its numeric id.
 */
namespace Belsavel.Game.Bingo
{
    public interface IGameTypeProvider
    {
        GameType LoadById(int gameTypeId);
    }
}
