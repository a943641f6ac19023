/*
 * Hosts the called-balls collection view inside a dialog and forwards its show event and close
 * button to a delegate. It subscribes to its ViewShowHideHelper in Awake. When the view begins to
 * show, the delegate receives the collection view so it can build a grid controller. Configure
 * must set the delegate before the view is shown.
 */
namespace Belsavel.Game
{
    using UnityEngine;

    using Belsavel;
    using Belsavel.Core;
    using Belsavel.UI;

    public class BallCalledTableViewConfig
    {
        public IBallCalledTableViewDelegate ballCalledTableViewDelegate;
    }

    public class BallCalledTableView : MonoBehaviour, IConfigurable<BallCalledTableViewConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        [SerializeField]
        private BallCalledCollectionView _ballCalledCollectionView;

        private IBallCalledTableViewDelegate _ballCalledTableViewDelegate;

        private void Awake()
        {
            // GetOrAddComponent ensures the helper exists, so the GetComponent call in OnDestroy
            // finds one to unsubscribe from.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
        }

        private void OnDestroy()
        {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
        }

        public void Configure(BallCalledTableViewConfig config)
        {
            _ballCalledTableViewDelegate = config.ballCalledTableViewDelegate;
        }

        public void OnViewShowBegin(GameObject view)
        {
            _ballCalledTableViewDelegate.PresentCollectionViewController(_ballCalledCollectionView);
        }

        public void OnCloseButtonClicked()
        {
            _ballCalledTableViewDelegate.OnCloseButtonPressed();
        }
    }
}
