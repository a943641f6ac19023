/*
 * Told before another presentation action is pushed and after one is removed, receiving both the
 * manager and that action.
 */
namespace Belsavel.UI
{
    public interface IOtherPresentationEventSubscriber
    {
        void OnWillPushOtherAction (IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction);
        void OnDidRemoveOtherAction (IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction);
    }
}
