/*
 * Tells the ball train view whether several balls are released at once.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IBallTrainViewDataSource {
		bool IsMultipleBallRelease { get; }
    }
}
