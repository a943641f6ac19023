/*
 * A view event subscriber told when a view GameObject begins hiding.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IViewHideBeginSubscriber : IViewEventSubscriber
    {
        void OnViewHideBegin( UnityEngine.GameObject view );
    }
}
