namespace Belsavel.Game {
    using S8.UI;
	using S8.Core;
    using UnityEngine;

    /// <summary>
    /// Fills the container with the power-up info entries.
    /// </summary>
    public interface IPowerUpInfoViewDelegate {
        void PresentPowerUpInfoList (GameObject itemViewContainer);
    }
}
