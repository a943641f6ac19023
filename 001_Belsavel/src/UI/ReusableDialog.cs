namespace Belsavel.UI
{
    /// <summary>
    /// A dialog that is kept for reuse by its view manager when it has hidden.
    /// </summary>
    public class ReusableDialog : ReusableView
    {
    }
}
