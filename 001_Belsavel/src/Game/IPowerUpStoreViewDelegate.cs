/*
 * Power-up store actions: opening the info and social request dialogs, filling the inventory
 * container, and presenting package item views.
 */
namespace Belsavel.Game {
    using System.Collections.Generic;
	using Belsavel.Shop;
    using UnityEngine;

    public interface IPowerUpStoreViewDelegate {
        void OpenPowerUpInfoDialog();
        void OpenSocialItemRequestDialog();
        void PresentPowerUpInventoryList(GameObject inventoryContainer);
		void PresentPowerUpPackageList(List<GameObject> packageItemViews);
    }
}
