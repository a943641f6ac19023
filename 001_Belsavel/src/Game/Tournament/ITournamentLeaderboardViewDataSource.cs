/*
 * Contracts for the tournament leaderboard dialog. The data source gives its container state. The
 * delegate switches between current and previous boards and between all and friends, closes the
 * dialog and connects Facebook. It also dismisses or builds item views in the given user,
 * collection and boundary rects. The config struct carries both.
 */
namespace Belsavel.Game.Tournament
{
    using UnityEngine;

    public interface ITournamentLeaderboardViewDataSource
    {
        TournamentLeaderboardView.ContainerState ContainerState { get; }
    }

    public interface ITournamentLeaderboardViewDelegate
    {
        void HandleLeaderboardSelected(bool isCurrent);
        void HandleLeaderboardFilterSelected(bool isFriendsOnly);
        void HandleCloseButtonPressed();
        void HandleConnectToFacebookButtonPressed();
        void DismissItemViews();
        void PresentOrRefreshItemViews(RectTransform userItemViewContainer, RectTransform itemViewCollectionContainer, RectTransform boundaryRect);
    }

    public struct TournamentLeaderboardViewConfig
    {
        public ITournamentLeaderboardViewDataSource DataSource;
        public ITournamentLeaderboardViewDelegate Delegate;
    }
}
