/*
 * Receives the buy button press from an app store item view.
 */
namespace Belsavel.Game {
    using Belsavel.Shop;
    using UnityEngine;

    public interface IAppStoreItemViewDelegate {
        void OnBuyButtonPressed();
    }
}
