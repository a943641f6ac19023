/*
 * Receives requests to change the tab navigated view's active index.
 */
using UnityEngine;

using Belsavel.Core;

namespace Belsavel.UI
{
    public interface ITabNavigatedViewDelegate
    {
        void SetActiveIndex ( int index );
    }
}
