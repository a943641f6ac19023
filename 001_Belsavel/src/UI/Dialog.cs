namespace Belsavel.UI
{
    /// <summary>
    /// A dialog that is destroyed when it has hidden.
    /// </summary>
    public class Dialog : RootView
    {
        public void Show()
        {
            ShowHideHelper.DoShowView();
        }

        public void Hide()
        {
            ShowHideHelper.DoHideView();
        }
    }
}
