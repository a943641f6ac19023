/*
 * Gives the free-play flag plus the cost image and text for the scratcher view.
 */
namespace Belsavel.Game {

    public interface IScratcherViewDataSource {
        bool IsFree { get; }
        string PlayCostImageName { get; }
        string PlayCostString { get; }
    }
}
