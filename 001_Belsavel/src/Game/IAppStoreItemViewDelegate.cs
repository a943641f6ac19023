namespace Belsavel.Game {
    using S8;
    using S8.Core;
    using S8.UI;
    using Belsavel.Shop;
    using UnityEngine;

    /// <summary>
    /// Called when the buy button of a store item is pressed.
    /// </summary>
    public interface IAppStoreItemViewDelegate {
        void OnBuyButtonPressed();
    }
}
