/*
 * Sets up ball views inside a container, using the ball train's position objects.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IBallTrainViewDelegate {
		void InitializeBallViews(GameObject ballViewsContainer, GameObject[] ballPositions);
    }
}
