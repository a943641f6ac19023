/*
 * A view event subscriber told when a view GameObject finishes showing.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IViewShowEndSubscriber : IViewEventSubscriber
    {
        void OnViewShowEnd( UnityEngine.GameObject view );
    }
}
