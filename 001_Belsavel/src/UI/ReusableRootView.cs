namespace Belsavel.UI
{
    /// <summary>
    /// A root view that stays alive when it has hidden, to be shown again.
    /// </summary>
    public class ReusableRootView : RootView
    {
        public ReusableRootView()
        {
            destroyAfterHiding = false;
        }
    }
}
