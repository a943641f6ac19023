/*
 * Hub header contracts at two levels: the controller gets the tournament name and room data, and
 * the view's config carries its own data source and delegate.
 */
namespace Belsavel.Game.Tournament
{
    using Belsavel.UI;

    public interface ITournamentHubHeaderViewControllerDataSource {
        string TournamentName { get; }

        ITournamentRoomData TournamentRoomData { get; }
    }

    public interface ITournamentHubHeaderViewControllerDelegate {
        void PresentPrizeInfo();
    }

    public struct TournamentHubHeaderViewConfig {
        public ITournamentHubHeaderViewDataSource dataSource;
        public ITournamentHubHeaderViewDelegate viewDelegate;
    }
}
