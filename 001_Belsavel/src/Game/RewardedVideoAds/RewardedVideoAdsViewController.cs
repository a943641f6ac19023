/*
 * Presents the rewarded-video dialog and links it to a model this controller owns. Present queues
 * ShowView as a unique entry for this type, and ShowView reuses or creates the dialog, configures
 * its view with the model as both delegate and data source, subscribes to view events and shows
 * it. The model's DidPlayVideoEvent listener is added on show begin and removed on dismiss, so the
 * view is reconfigured only while the dialog is open.
 */
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game.RewardedVideoAds
{
    public class RewardedVideoAdsViewController : IViewEventSubscriber, IViewShowBeginSubscriber, IViewDismissSubscriber
    {
        private ReusableDialog _view;
        private RewardedVideoAdsView _rewardedVideoAdsView;
        private RewardedVideoAdsModel _rewardedVideoAdsModel;

        public RewardedVideoAdsViewController(RewardedVideoAdsModelConfig modelConfig)
        {
            _rewardedVideoAdsModel = new RewardedVideoAdsModel(modelConfig);
        }

        #region Public Methods

        public static void Present(RewardedVideoAdsViewController controller)
        {
            ViewPresentationManager.Instance.PushUnique<RewardedVideoAdsViewController>(controller.ShowView, ViewPresentation.Immediate);
        }

        #endregion

        private void ShowView()
        {
            // The snapshot is paused and displayed before the dialog opens; the
            // SnapshotRemovalBehavior added below is attached to the dialog.
            MainCanvasSnapshotter.PauseAndDisplay();
            string REWARDED_VIDEO_DIALOG = "WatchToEarnDialog";

            ViewManagerRegistry.MainViewManager.ReuseOrCreate<ReusableDialog>(REWARDED_VIDEO_DIALOG, (view) => {

                _rewardedVideoAdsView = view.gameObject.GetComponent<RewardedVideoAdsView>();
                RewardedVideoAdsViewConfig config = new RewardedVideoAdsViewConfig(_rewardedVideoAdsModel, _rewardedVideoAdsModel);
                _rewardedVideoAdsView.Configure(config);

                _view = view;
                _view.SubscribeToViewEvents(this);

                // GetOrAdd keeps a reused dialog from collecting duplicate behaviours.
                view.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                view.GetOrAddComponent<SnapshotRemovalBehavior>();
                _view.Show();

            });
        }

        #region IViewEventSubscriber

        public void OnViewShowBegin(GameObject view)
        {
            AddEventListeners();
        }

        public void OnViewDismiss(GameObject view)
        {
            RemoveEventListeners();
            // Dismissal removes the ShowView entry from the presentation manager and stops this
            // controller from receiving further view events.
            ViewPresentationManager.Instance.Remove(ShowView);
            _view.UnsubscribeToViewEvents(this);
        }

        #endregion

        private void AddEventListeners()
        {
            _rewardedVideoAdsModel.DidPlayVideoEvent += HandleDidPlayVideoEvent;
        }

        private void RemoveEventListeners()
        {
            _rewardedVideoAdsModel.DidPlayVideoEvent -= HandleDidPlayVideoEvent;
        }

        private void HandleDidPlayVideoEvent(bool result)
        {
            // After any play result the view is reconfigured with hasWatchedOnce true, so the
            // button reads "watch again" and Refresh shows the model's new state.
            RewardedVideoAdsViewConfig modelConfig = new RewardedVideoAdsViewConfig(_rewardedVideoAdsModel, _rewardedVideoAdsModel, true);
            _rewardedVideoAdsView.Configure(modelConfig);
        }
    }
}
