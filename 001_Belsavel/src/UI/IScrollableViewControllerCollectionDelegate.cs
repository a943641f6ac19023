/*
 * Extends the collection delegate with a view controller type and a layout config for each index
 * of a scrollable collection.
 */
using UnityEngine;

using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IScrollableViewControllerCollectionDelegate<T> : IViewControllerCollectionDelegate<T>
    {
        System.Type GetViewControllerType(int index);

        LayoutElementConfig GetViewLayoutConfig(int index);
    }
}
