/*
 * Fills the given container with the power-up info list.
 */
namespace Belsavel.Game {
    using UnityEngine;

    public interface IPowerUpInfoViewDelegate {
        void PresentPowerUpInfoList (GameObject itemViewContainer);
    }
}
