/*
 * Contracts for the flash tournament summary view: replay cost, team score and lead, placement and
 * level labels. The delegate buys a replay, presents the header into a view manager and fills the
 * reward list.
 */
namespace Belsavel.Game.Tournament
{
    using Belsavel.UI;

    public interface IFlashTournamentSummaryViewDataSource {
        string ReplayCostAmount { get; }

        int UserTeamScore { get; }

        bool IsUserTeamWinning { get; }

        string UserPlacementLabel { get; }

        string UserLevelLabel { get; }
    }

    public interface IFlashTournamentSummaryViewDelegate {
        void HandlePurchaseReplayButtonPressed();
        void PresentHeader(ViewManager viewManager);
        void ConfigureRewardItemViewList(RewardItemViewList rewardItemViewList);
    }
}
