/*
 * Cancels the request that generates and starts a bingo game.
 */
namespace Belsavel.Game {

    public interface IGenerateAndStartBingoGameApiRequestHandler {
        void CancelRequest ();
    }
}
