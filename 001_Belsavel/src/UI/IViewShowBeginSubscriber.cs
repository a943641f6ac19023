/*
 * A view event subscriber told when a view GameObject begins showing.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IViewShowBeginSubscriber : IViewEventSubscriber
    {
        void OnViewShowBegin( UnityEngine.GameObject view );
    }
}
