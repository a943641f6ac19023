/*
 * Shows a reusable message view with fixed text. Present queues ShowView with the presentation
 * manager. ShowView reuses or creates the prefab, configures it, subscribes and shows it.
 * OnViewDismiss removes the queued entry, unsubscribes and raises ViewControllerDismissed.
 */
using System;
using Belsavel.UI;
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
    public class BingoGameMessageViewController : IViewEventSubscriber, IViewDismissSubscriber
    {
        public event Action<BingoGameMessageViewController> ViewControllerDismissed = delegate(BingoGameMessageViewController i) { };

        private BingoGameMessageView _view = null;
        private ReusableView _reusableView;

        private string _messageString;
        private string _prefabName;

        public BingoGameMessageViewController(string messageString, string prefabName)
        {
            _messageString = messageString;
            _prefabName = prefabName;
        }

        public static void Present(BingoGameMessageViewController controller, ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(controller.ShowView, type);
        }

        public void Dismiss()
        {
            // Does nothing until ShowView's callback has stored the view.
            if (_reusableView != null)
            {
                _reusableView.Hide();
            }
        }

        private void ShowView()
        {
            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableView>(this._prefabName, delegate(ReusableView reusableView)
            {
                // The reusable view is stored so Dismiss and OnViewDismiss can reach it later.
                this._reusableView = reusableView;
                this._view = reusableView.GetComponent<BingoGameMessageView>();

                BingoGameMessageConfig config = new BingoGameMessageConfig();
                config.messageText = this._messageString;
                this._view.Configure(config);

                this._reusableView.SubscribeToViewEvents(this);
                this._reusableView.Show();
            });
        }

        public void OnViewDismiss(GameObject view)
        {
            // Removes the same method group that Present pushed; delegates compare equal by target
            // and method.
            Singleton<ViewPresentationManager>.Instance.Remove(this.ShowView);

            this._reusableView.UnsubscribeToViewEvents(this);

            this.ViewControllerDismissed(this);
        }        
    }
}
