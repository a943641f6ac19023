/*
 * A view event subscriber told when a view GameObject finishes hiding.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IViewHideEndSubscriber : IViewEventSubscriber
    {
        void OnViewHideEnd( UnityEngine.GameObject view );
    }
}
