/*
 * Notified once a scrollable view controller collection finishes its layout.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface IScrollableViewControllerCollectionCallbackSubscriber
    {
        void OnLayoutComplete();
    }
}
