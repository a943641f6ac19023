/*
 * A collection element view controller that can be presented, refreshed and dismissed.
 */
namespace Belsavel.UI
{
    public interface IViewControllerCollectionElement
    {
        void Present();
        void Refresh();
        void Dismiss();
    }
}
