/*
 * Shows the keys store info dialog. Present pushes ShowView onto the presentation manager, with
 * Push rather than PushUnique. ShowView creates a new dialog, adds the Android back-button hide
 * behaviour, subscribes this controller and shows the dialog. On dismiss, ShowView is removed from
 * the manager and the subscription ends.
 */
using Belsavel.UI;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class KeysStoreInfoViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        public KeysStoreInfoViewController()
        {}

        public static void Present(KeysStoreInfoViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        private void ShowView()
        {
            ViewManagerRegistry.MainViewManager.Create<Dialog>("KeysStoreInfoDialog", (dialog) =>
            {
                dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                dialog.SubscribeToViewEvents(this);
                dialog.Show();
            });
        }
                
        public void OnViewDismiss(UnityEngine.GameObject view)
        {
            Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            view.GetComponent<Dialog>().UnsubscribeToViewEvents(this);
        }
    }
}
