/*
 * A MonoBehaviour that connects the wheel's swipe handlers and its show event to a delegate. Awake
 * subscribes to the show/hide helper and to both swipe handlers, and OnDestroy removes those
 * subscriptions. When the view begins to show, it resets the wheel rotation, fits the mesh to its
 * UI, and asks the delegate to present the tab collection and the swipe invalidator. Configure
 * must supply the delegate before the view is shown or swiped, because every handler goes through
 * it.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
    public class WheelView : MonoBehaviour, IConfigurable<IWheelViewDelegate>, IViewEventSubscriber, IViewShowBeginSubscriber
    {
        #region Serialized Ivars

        [SerializeField]
        private GameObject _pageCollectionContainer;

        [SerializeField]
        private SwipeRectHandler _swipeHandler;

        [SerializeField]
        private SwipeRectHandler _cycleSwipeHandler;

        [SerializeField]
        private ScaleMeshToFitUI _scaler;

        [SerializeField]
        private string _tabPrefabName;

        [SerializeField]
        private Vector3 _wheelStartRotation;

        [SerializeField]
        private SwipeRectExclusiveAfterTouchInvalidator _invalidator;

        #endregion

        #region Ivars

        private IWheelViewDelegate _delegate;

        #endregion

        #region MonoBehaviour Methods

        void Awake()
        {
            // GetOrAddComponent makes sure the helper exists, so OnDestroy can find it with
            // GetComponent.
            this.GetOrAddComponent<ViewShowHideHelper>().Subscribe(this);
            _swipeHandler.SwipeUpdated.AddListener(HandleSwipeUpdate);
            // The main handler sends continuous updates, while the cycle handler reports only the
            // end of a swipe.
            _cycleSwipeHandler.SwipeEnded.AddListener(HandleSwipeEndCycle);
        }

        void OnDestroy()
        {
            GetComponent<ViewShowHideHelper>().Unsubscribe(this);
            _swipeHandler.SwipeUpdated.RemoveListener(HandleSwipeUpdate);
            _cycleSwipeHandler.SwipeEnded.RemoveListener(HandleSwipeEndCycle);
        }

        #endregion

        #region IConfigurable Methods

        public void Configure(IWheelViewDelegate data)
        {
            _delegate = data;
        }

        #endregion

        #region IViewShowBeginSubscriber Methods

        public void OnViewShowBegin(GameObject view)
        {
            // The rotation is reset before scaling because the scaler measures world-space bounds,
            // which change with rotation.
            _scaler.transform.localRotation = Quaternion.Euler(_wheelStartRotation);

            _scaler.ExecuteScaleMesh();
            _delegate.PresentCollectionViewController(_pageCollectionContainer, _tabPrefabName);
            _delegate.PresentSwipeInvalidator(_invalidator);
        }

        #endregion

        #region Private Methods

        private void HandleSwipeUpdate(SwipeData data)
        {
            _delegate.HandleSwipeUpdate(data);
        }

        private void HandleSwipeEndCycle(SwipeData data)
        {
            _delegate.HandleSwipeEndCycle(data);
        }

        #endregion
    }
}
