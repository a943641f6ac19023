/*
 * Shows a room notice dialog for a PathfindingRoomNoticeMessage and, when play is tapped, sends
 * the player to the room the notice names. SetNoticeMessage stores the message, Present queues
 * ShowView with the ViewPresentationManager, and ShowView creates the dialog. ShowView then
 * configures the dialog's PathfindingRoomNoticeView with this object as both data source and
 * delegate. The text properties look up their keys in the app strings model, while the image
 * properties return the message's names unchanged. Dismissal clears both the message and the
 * dialog, so SetNoticeMessage must be called again before the next Present.
 */
using Belsavel.Core;
using Belsavel.DisplayNotice;
using Belsavel.UI;
using Belsavel.UI.Snapshotter;
using UnityEngine;

namespace Belsavel.Game.Pathfinding
{
    using PathfindingRoomNoticeMessage = Belsavel.Game.Pathfinding.DisplayNotice.PathfindingRoomNoticeMessage;
    using AppStringsModel = Belsavel.Core.GameContextModel<Belsavel.Core.GameContext.AppStringsMessage, Belsavel.Core.AppStrings>;

    public class PathfindingRoomNoticeViewController : 
    Belsavel.Game.DisplayNotice.IPathfindingRoomNoticeViewDataSource,
    Belsavel.Game.DisplayNotice.IPathfindingRoomNoticeViewDelegate,
    INoticeViewController,
    IViewEventSubscriber,
    IViewDismissSubscriber
    {
        private Dialog _dialog;
        private PathfindingRoomNoticeMessage _notice;

        #region IPathfindingRoomNoticeViewDataSource Implementation

        public string HeaderLabel
        {
            get
            {
                return AppStringsModel.Instance.StringForKey(_notice.header);
            }
        }

        public string SubHeaderLabel
        {
            get
            {
                return AppStringsModel.Instance.StringForKey(_notice.subHeader);
            }
        }

        public string ButtonText
        {
            get
            {
                return AppStringsModel.Instance.StringForKey(_notice.buttonText);
            }
        }

        public string BannerText
        {
            get
            {
                return AppStringsModel.Instance.StringForKey(_notice.banner);
            }
        }

        public string Background
        {
            get
            {
                return _notice.backgroundImage;
            }
        }

        public string CenterImage
        {
            get
            {
                return _notice.centerImage;
            }
        }

        public string GuideImage
        {
            get
            {
                return _notice.guideImage;
            }
        }

        #endregion

        #region INoticeViewController Implementation

        public void SetNoticeMessage(INoticeMessage inputMessage)
        {
            // A message of any other type leaves _notice null.
            _notice = inputMessage as PathfindingRoomNoticeMessage;
        }

        public void Present(ViewPresentation type)
        {
            Singleton<ViewPresentationManager>.Instance.Push(ShowView, type);
        }

        #endregion
        
        #region View Presentation

        private void ShowView()
        {
            // The snapshot call happens before the dialog exists. A SnapshotRemovalBehavior is
            // attached to that dialog further down, just before it is shown.
            MainCanvasSnapshotter.PauseAndDisplay();
            ViewManagerRegistry.MainViewManager.Create<Dialog>("PathfindingRoomNoticeDialog", (dialog) =>
            {
                _dialog = dialog;
                var view = _dialog.gameObject.GetComponent<Belsavel.Game.DisplayNotice.PathfindingRoomNoticeView>();
                // The view reads every label and image name from this controller inside Configure,
                // so _notice must already be set when the dialog is created.
                view.Configure(new Belsavel.Game.DisplayNotice.PathfindingRoomNoticeViewConfig 
                {
                    viewDataSource = this,
                    viewDelegate = this
                });
                _dialog.SubscribeToViewEvents(this);
                _dialog.GetOrAddComponent<AndroidBackDefaultHideBehavior>();
                _dialog.GetOrAddComponent<SnapshotRemovalBehavior>();
                _dialog.Show();
            });
        }

        public void OnViewDismiss(GameObject view)
        {
            if(Singleton<ViewPresentationManager>.Instance != null)
            {
                Singleton<ViewPresentationManager>.Instance.Remove(ShowView);
            }
            
            _notice = null;
            _dialog.UnsubscribeToViewEvents(this);
            _dialog = null;
        }
        #endregion
        #region IPathfindingRoomNoticeViewDelegate Implementation
        public void OnPlayTapped()
        {
            // Builds the room action from _notice before hiding the dialog, since the dismiss
            // handler sets _notice and _dialog to null.
            var action = new GameActionGoToRoom(_notice.roomId);
            action.Execute();
            _dialog.Hide();
        }
        #endregion
    }
}
