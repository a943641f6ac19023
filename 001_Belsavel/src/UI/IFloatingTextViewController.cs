/*
 * A floating text view's text and image name, and a call to dismiss it.
 */
namespace Belsavel.UI
{
    public interface IFloatingTextViewController
    {
        string Text { get; }
        string Image { get; }

        void DismissFloatingText();
    }
}
