/*
 * Sets a pathfinding progress item's view so that one of its start and end objects is active,
 * chosen by the data source's IsProgressComplete flag.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class PathfindingCardProgressItemViewConfig
    {
        public IPathfindingCardProgressItemViewDataSource dataSource;
        public IPathfindingCardProgressItemViewDelegate viewDelegate;
    }

    public class PathfindingCardProgressItemView : MonoBehaviour,IConfigurable<PathfindingCardProgressItemViewConfig>
    {
        [SerializeField] GameObject _startState;
        [SerializeField] GameObject _endState;

        #region IConfigurable implementation
        public void Configure(PathfindingCardProgressItemViewConfig config)
        {
            // Incomplete progress shows the start object and complete progress shows the end
            // object.
            _startState.SetActive(!config.dataSource.IsProgressComplete);
            _endState.SetActive(config.dataSource.IsProgressComplete);
        }
        #endregion
    }
}
