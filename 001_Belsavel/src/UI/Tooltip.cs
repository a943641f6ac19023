/*
 * Tooltip that follows a target RectTransform, is placed beside it in an optional Direction plus
 * Offset, and is kept inside the parent canvas. ShowOnView sets the target and holds alpha at 0
 * until the first Update has positioned it, then starts showing through the ViewShowHideHelper.
 * Touch events, subscribed only while enabled, call Hide according to the configured flags.
 * Touches that begin inside a registered ignore area are skipped by the touch-begin checks.
 * _isHiding stops repositioning and makes Hide run only once; when hiding ends, the tooltip
 * dismisses, unmanages and destroys its own GameObject.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
    /// <summary>
    /// Allows you to follow a RectTransform in UI.
    /// </summary>
    [RequireComponent(typeof (CanvasGroup))]
    public class Tooltip : MonoBehaviour, IViewEventSubscriber, IViewHideEndSubscriber
    {
        [SerializeField] 
        private bool _hideOnTouchUp;
        [SerializeField] 
        private bool _hideOnTouchDown;
        [SerializeField] 
        private bool _hideOnDrag;
        [SerializeField]
        private bool _hideOnTouchOutside = true;
        /// <summary>
        /// Distance, in the same screen units as touch positions, that a touch must move from its
        /// touch-down point before _hideOnDrag hides the tooltip.
        /// </summary>
        [SerializeField]
        private float _dragThreshold = 50;
        [SerializeField]
        [Optional]    
        private ViewShowHideHelper _viewShowHideHelper = null;

        /// <summary>
        /// Set by Hide and cleared by ShowOnView; while it is true, Update stops moving the tooltip
        /// and later Hide calls do nothing.
        /// </summary>
        private bool _isHiding;
        /// <summary>
        /// Stays false until the first Update after ShowOnView has placed the tooltip, so it never
        /// shows a frame at its old position.
        /// </summary>
        private bool _hasShown;
        /// <summary>
        /// Null means no directional padding, so only Offset is used.
        /// </summary>
        private Direction? _direction;
        private RectTransform _targetView;

        private RectTransform _rectTransform;
        private FollowRectTransformUIObject _followBehaviour;
        /// <summary>
        /// Screen position of the latest touch-down, used by the drag distance check and the
        /// inside/outside tests.
        /// </summary>
        private Vector3 _touchDownPosition = Vector3.zero; 
        private Canvas _parentCanvas;
        private CanvasGroup _canvasGroup;
        private ViewManager _parentViewManager;

        /// <summary>
        /// Rects in which a starting touch is ignored by every touch-begin hide rule.
        /// </summary>
        private List<RectTransform> _ignoreTouchAreas = new List<RectTransform>();

        /// <summary>
        /// Extra offset added to the directional padding before collision mirroring.
        /// </summary>
        public Vector2 Offset { get; set;} 

        private RectTransform RectTransform
        {
            get
            {
                if (_rectTransform == null)
                    _rectTransform = GetComponent<RectTransform>();
                return _rectTransform;
            }
        }

        private FollowRectTransformUIObject FollowBehaviour
        {
            get
            {
                if (_followBehaviour == null)
                    _followBehaviour = this.GetOrAddComponent<FollowRectTransformUIObject>();
                return _followBehaviour;
            }
        }

        private Canvas ParentCanvas
        {
            get
            {
                if (_parentCanvas == null)
                    _parentCanvas = GetComponentInParent<Canvas>();
                return _parentCanvas;
            }
        }

        private CanvasGroup CanvasGroup
        {
            get
            {
                if (_canvasGroup == null)
                    _canvasGroup = this.GetOrAddComponent<CanvasGroup>();
                return _canvasGroup;
            }
        }

        private ViewManager ParentViewManager
        {
            get
            {
                if (_parentViewManager == null)
                    _parentViewManager = ViewManager.GetParentViewManager(transform);
                return _parentViewManager;
            }
        }

        private void Awake()
        {
            if (_viewShowHideHelper == null)
                _viewShowHideHelper = gameObject.GetOrAddComponent<ViewShowHideHelper>();

            this.SubscribeToViewEvents(this);
            // Captures a touch already in progress when the tooltip is created, so the drag
            // threshold is measured from that touch and not from zero.
            if (TouchInput.IsTouching)
                _touchDownPosition = TouchInput.TouchPosition;
        }

        private void OnEnable()
        {
            // These handlers are removed in OnDisable, so a disabled tooltip does not react to
            // touches.
            TouchInput.UnvalidatedTouchBegin += OnTouchBegin;
            TouchInput.UnvalidatedTouchMove += OnTouchMove;
            TouchInput.UnvalidatedTouchEnd += OnTouchEnd;
        }


        private void OnDisable()
        {
            TouchInput.UnvalidatedTouchBegin -= OnTouchBegin;
            TouchInput.UnvalidatedTouchMove -= OnTouchMove;
            TouchInput.UnvalidatedTouchEnd -= OnTouchEnd;
        }

        private void Update()
        {
            // Once hiding has begun, the tooltip stays where it was while the hide runs.
            if(_isHiding)
                return;

            Vector2 directionalPadding = Vector2.zero;
            Vector2 collisionCorrection = Vector2.zero;

            if (_direction.HasValue)
            {
                // get the local scale directly from the transform since we use GetWorldRect for collision accuracy
                Vector3 localScale = ParentCanvas.transform.localScale;
                // Padding that puts the tooltip next to the target on the chosen side. It is
                // scaled by the canvas localScale because the collision test works on world rects.
                directionalPadding = RectTransform.GetAdjacentPositionInDirection(_targetView, _direction.Value);
                directionalPadding = new Vector2(directionalPadding.x * localScale.x, directionalPadding.y * localScale.y);
            }

            var position = directionalPadding + Offset;
            // Each TestWorldCollision call is preceded by setting FollowBehaviour.Offset to the
            // position being tested.
            FollowBehaviour.Offset = position;
            var collisionResult = RectTransform.TestWorldCollision(ParentCanvas.transform as RectTransform, ref collisionCorrection);
            if (collisionResult.HasFlag(RectExtensions.CollisionResult.Top) || collisionResult.HasFlag(RectExtensions.CollisionResult.Bottom))
            {
                // On a top or bottom hit, the vertical offset is mirrored, so y 40 becomes -40 and
                // the tooltip moves to the target's opposite side.
                position.y = position.y * -1;
            }

            if (collisionResult.HasFlag(RectExtensions.CollisionResult.Left) || collisionResult.HasFlag(RectExtensions.CollisionResult.Right))
            {
                position.x = position.x * -1;
            }
            
            FollowBehaviour.Offset = position;
            // The mirrored position is tested again, and the correction returned through ref is
            // added so any remaining overlap is pushed back inside the canvas.
            collisionResult = RectTransform.TestWorldCollision(ParentCanvas.transform as RectTransform, ref collisionCorrection);
            FollowBehaviour.Offset = position + collisionCorrection;

            if (!_hasShown)
            {
                _hasShown = true;
                // Alpha becomes 1 only after the first full placement.
                CanvasGroup.alpha = 1;
            }
        }

        private void OnDestroy()
        {
            this.UnsubscribeToViewEvents(this);
        }

        public void ShowOnView(RectTransform targetView, Direction? direction = null)
        {
            // A null target is logged, and this tooltip's GameObject is destroyed instead of being
            // shown.
            if (targetView == null)
            {
                Debug.LogError("Attempting to show a tooltip on a null view.");
                Destroy(this.gameObject);
                return;
            }

            _isHiding = false;
            _direction = direction;
            _targetView = targetView;
            FollowBehaviour.TargetTransform = _targetView;
            _hasShown = false;
            CanvasGroup.alpha = 0;
            // The field is used directly, with no lazy lookup; Awake is what guarantees it is set.
            _viewShowHideHelper.DoShowView();
        }

        public void Hide()
        {
            // Stops repeated touch events from starting a second hide.
            if (!_isHiding)
            {
                _isHiding = true;
                _viewShowHideHelper.DoHideView();
            }
        }

        public void AddIgnoreTouchArea(RectTransform rectTransform)
        {
            _ignoreTouchAreas.Add(rectTransform);
        }

        
        /// <summary>
        /// Overrides the serialized flags; the drag threshold is left unchanged.
        /// </summary>
        public void SetHideFlags(bool hideOnDrag, bool hideOnTouchDown, bool hideOnTouchUp, bool hideOnTouchOutside)
        {
            _hideOnDrag = hideOnDrag;
            _hideOnTouchDown = hideOnTouchDown;
            _hideOnTouchUp = hideOnTouchUp;
            _hideOnTouchOutside = hideOnTouchOutside;
        }
        
        
        public void OnViewHideEnd(GameObject view)
        {
            // Dismisses first, then removes the view from the parent manager, then destroys it.
            _viewShowHideHelper.ViewDismiss();
            ParentViewManager.UnmanageView(view);
            Destroy(view);
        }

        private void OnTouchBegin(TouchInput.TouchEventData data)
        {
            // Recorded before the ignore check, so a drag that starts in an ignored area still
            // measures its distance from this point.
            _touchDownPosition = TouchInput.TouchPosition;
            if (IsTouchInIgnoredArea(data))
                return;
            
            // Touch-down hiding takes precedence; the outside test runs only when that flag is
            // off.
            if (_hideOnTouchDown)
            {
                Hide();
            }
            else if (_hideOnTouchOutside)
            {
                Vector2 localPoint = default (Vector2);
                // Converts the touch into the tooltip's local space using the canvas camera; a
                // point outside its rect hides the tooltip.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(RectTransform, _touchDownPosition, ParentCanvas.worldCamera, out localPoint);
                if (!RectTransform.rect.Contains(localPoint))
                {
                    Hide();
                }
            }
        }

        private void OnTouchMove(TouchInput.TouchEventData data)
        {
            // For example, with a threshold of 50, a touch down at (100,100) that moves to
            // (140,140) covers about 56.6 and hides the tooltip.
            if (_hideOnDrag && Vector3.Distance(_touchDownPosition, data.TouchPosition) > _dragThreshold)
            {
                Hide();
            }
        }

        private void OnTouchEnd(TouchInput.TouchEventData data)
        {
            // No ignore-area check is made here, so any touch release hides the tooltip when this
            // flag is set.
            if (_hideOnTouchUp)
            {
                Hide();
            }
        }

        private bool IsTouchInIgnoredArea(TouchInput.TouchEventData data)
        {
            Vector2 localPoint = default (Vector2);
            for (var i = 0; i < _ignoreTouchAreas.Count; i++)
            {
                // Each area is tested in order, and the first one containing the touch-down point
                // returns true; an empty list returns false.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(_ignoreTouchAreas[i], _touchDownPosition, ParentCanvas.worldCamera, out localPoint);
                if (_ignoreTouchAreas[i].rect.Contains(localPoint))
                {
                    return true;
                }
            }
            return false;
        }

        public void SubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            _viewShowHideHelper.Subscribe(subscriber);
        }

        public void UnsubscribeToViewEvents(IViewEventSubscriber subscriber)
        {
            _viewShowHideHelper.Unsubscribe(subscriber);
        }
	}
}
