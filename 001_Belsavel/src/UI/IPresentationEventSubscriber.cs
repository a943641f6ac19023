/*
 * Told before an action is pushed and after one is removed, given the manager.
 */
namespace Belsavel.UI
{
    public interface IPresentationEventSubscriber
    {
        void OnWillPushAction(IViewPresentationManager viewPresentationManager);
        void OnDidRemoveAction(IViewPresentationManager viewPresentationManager);
    }
}
