/*
 * A view event subscriber told when a view GameObject is dismissed.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IViewDismissSubscriber : IViewEventSubscriber
    {
        void OnViewDismiss( UnityEngine.GameObject view );
    }
}
