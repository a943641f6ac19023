/*
 * Exposes whether something is visible and raises VisibilityUpdated with a visibility flag.
 */
namespace Belsavel.UI
{
    public delegate void VisibilityEvent( bool isVisible );

    public interface IVisibilityNotifier
    {
        event VisibilityEvent VisibilityUpdated;

        bool IsVisible { get;}
    }
}
