/*
 * Gives the header text for the scratcher win view.
 */
namespace Belsavel.Game {

    public interface IScratcherWinViewDataSource {
        string HeaderText { get; }
    }
}
