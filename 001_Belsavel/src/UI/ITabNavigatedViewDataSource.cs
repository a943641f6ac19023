/*
 * Supplies the index of the tab navigated view's active tab.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface ITabNavigatedViewDataSource
    {
        int ActiveIndex { get; }
    }
}
