/*
 * One team's column on the leaderboard. It exposes the container and boundary rect that its
 * controller hands to a scrollable row collection. It shows the team score in Configure and can
 * scroll back to the first row.
 */
namespace Belsavel.Game.Tournament
{
    using UnityEngine;

    using Belsavel.Core;
    using Belsavel.UI;

    public class FlashTournamentLeaderboardTeamView : MonoBehaviour, IConfigurable<IFlashTournamentLeaderboardTeamViewDataSource>
    {
        // exposed member variables
        [SerializeField] RectTransform _itemViewContainer;
        [SerializeField] RectTransform _boundaryRect;

        [SerializeField] private FontController _teamScoreLabel;
        [SerializeField] private ScrollSpatialHandler _scrollSpatialHandler;

        //
        // public properties
        //
        public RectTransform ItemViewContainer
        {
            get
            {
                return _itemViewContainer;
            }
        }

        public RectTransform BoundaryRect
        {
            get
            {
                return _boundaryRect;
            }
        }

        //
        // IConfigurable delegation
        //
        public void Configure(IFlashTournamentLeaderboardTeamViewDataSource dataSource)
        {
            _teamScoreLabel.text = dataSource.TeamScore;
        }

        public void ResetScrollPosition()
        {
            // Called by the team controller once the row collection has finished its layout, so
            // the column starts at the first row.
            _scrollSpatialHandler.MoveToIndex(0, 0, 0, false);
        }
    }
}
