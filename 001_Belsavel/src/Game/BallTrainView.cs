/*
 * Chooses which set of ball slot objects to use: the multiple-release layout when the data source
 * reports a multiple ball release, otherwise the normal one. It hands that set, together with the
 * ball container, to the delegate, which sets up the ball views. The view keeps no reference to
 * either the delegate or the data source after Configure.
 */
using UnityEngine;
using Belsavel.Game;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class BallTrainViewConfig
    {
        public IBallTrainViewDelegate ballTrainViewDelegate;
        public IBallTrainViewDataSource dataSource;
    }

    public class BallTrainView : MonoBehaviour, IConfigurable<BallTrainViewConfig>
    {
        [SerializeField]
        private GameObject[] _ballPositions;
        [SerializeField]
        private GameObject[] _multipleBallReleaseBallPositions;

        [SerializeField]
        private GameObject _ballsContainer;

        public void Configure(BallTrainViewConfig data)
        {
            IBallTrainViewDelegate viewDelegate = data.ballTrainViewDelegate;
            IBallTrainViewDataSource dataSource = data.dataSource;

            GameObject[] ballPositions = dataSource.IsMultipleBallRelease ? _multipleBallReleaseBallPositions : _ballPositions;
            viewDelegate.InitializeBallViews(_ballsContainer, ballPositions);
        }
    }
}
