/*
 * Supplies parent objects for purchased item views: either one layout-group container, or a fixed
 * slot per index, with ItemContainerAtIndex returning null outside the array so callers fall back
 * to ItemContainer.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.BundlePacks.UI
{
    public class BundlePackPurchasedView : MonoBehaviour
    {
        [Header("Layout group container:")]
        [SerializeField]
        GameObject _itemContainer = null;

        [Header("Or specific locations:")]
        [SerializeField]
        GameObject[] _itemContainers = null;

        public GameObject ItemContainer
        {
            get
            {
                return _itemContainer;
            }
        }

        public GameObject ItemContainerAtIndex(int index)
        {
            if (_itemContainers.ContainsIndex(index))
            {
                return _itemContainers[index];
            }

            return null;
        }
    }
}
