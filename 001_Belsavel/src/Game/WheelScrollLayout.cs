using UnityEngine;
using UnityEngine.Events;
using System.Diagnostics;
using Belsavel.InputHandling;

namespace Belsavel.Game
{
  /// <summary>
  /// Wheel that changes the y-angle of the GameObject based on swiping input
  /// </summary>
  public class WheelScrollLayout : MonoBehaviour
  {
    /// Internal states of the wheel. Used to determine how update is called
    public enum ScrollState
    {
      Idle,
      Paging,
      Swiping,
      /// <summary>
      /// Snapping is entered from Swiping or Paging once the remaining offset falls under the snap
      /// threshold, and it returns to Idle once the offset falls under kEpsilonThreshold.
      /// </summary>
      Snapping
    }

    /// Custom unity callback for when central board has changed.
    [System.Serializable]
    public class ScrollWheelChange : UnityEvent
    {
    }

    private const float kEpsilonThreshold = 0.0001f;

    /// Controls the speed in which the wheel is dragging or paging.
    [Range(0.1f, 2.0f)]
    [Tooltip("Controls the speed in which the wheel is dragging or paging.")]
    [SerializeField]
    private float _smoothTime = 0.3f;

    /// Minimum speed before wheel snaps to nearest page. Set 0 to disable snapping.
    [Range(0.0f, 5.0f)]
    [Tooltip("Minimum speed before wheel snaps to nearest page. Set 0 to disable snapping.")]
    [SerializeField]
    private float _snapSpeedThreshold = 0.02f;

    /// Angle offset between board's forward direction and board to center direction.
    [Range(0, 360)]
    [Tooltip("Angle offset between board's forward direction and board to center direction.")]
    [SerializeField]
    private float _centerStartingAngleX = 0;

    /// Number of pages for the wheel
    [Range(1, 50)]
    [SerializeField]
    private int _pageCount = 1;

    /// Relative position of vertical touch input to the virtual wheel, determined as minimum y point of circle followed by squishing y values given range. 
    [Range(0.0f, 1.0f)]
    [SerializeField]
    private float _minRelativeY = 0.03f;

    /// Relative position of vertical touch input to the virtual wheel, determined as maximum y point of circle followed by squishing y values given range.
    [Range(0.0f, 1.0f)]
    [SerializeField]
    private float _maxRelativeY = 0.8f;

    /// Direction that center of board is facing. Based on _centerStartingAngleX
    private Vector3 CenterDirection {
      // With angle 0 this is plain forward, (0, 0, 1).
      get { return Quaternion.AngleAxis(_centerStartingAngleX, Vector3.right) * Vector3.forward; }
    }

    // Member variables

    private SwipeRectHandler _swipeHandler;

    private float _pageVelocity = 0;
    private float _targetCurveAmount = 0;
    private float _angleDegreePerPage = 0;
    private int   _activePageIndex = 0;

    private ScrollState _internalState = ScrollState.Idle;
    private ScrollState InternalState {
      get {
        return _internalState;
      }
      set {
        _internalState = value;
      }
    }

    public ScrollWheelChange onWheelCenteredChangedNext = new ScrollWheelChange();
    public ScrollWheelChange onWheelCenteredChangedPrev = new ScrollWheelChange();

    // Initialization

    private void Awake()
    {
      _swipeHandler = GetComponent<SwipeRectHandler>();
      if (_swipeHandler != null) {
        _swipeHandler.SwipeUpdated.AddListener(HandleSwipeUpdated);
      }
      // For example, 4 pages give 90 degrees per page.
      _angleDegreePerPage = 360.0f / _pageCount;
    }

    private void OnDestroy()
    {
      if (_swipeHandler != null) {
        _swipeHandler.SwipeUpdated.RemoveListener(HandleSwipeUpdated);
      }
    }

    // Update callback

    private void Update()
    {
      // Idle skips all per-frame work until a swipe or page request sets a new state.
      if (InternalState != ScrollState.Idle) {
        InternalUpdate();
      }
    }

    [Conditional("UNITY_EDITOR")]
    private void HandleEditorUpdate()
    {
      // Key inputs for keyboard
      if (UnityEngine.Input.GetKeyDown(KeyCode.A)) {
        PrevPage();
      }
      if (UnityEngine.Input.GetKeyDown(KeyCode.S)) {
        NextPage();
      }
    }

    private void InternalUpdate()
    {
      switch (_internalState) {
        case ScrollState.Paging:
          _targetCurveAmount = UpdateRotationOverFixedOffset(_targetCurveAmount);
          break;
        case ScrollState.Swiping:
          UpdateDrag(_targetCurveAmount);
          // The drag delta is applied once, so it is cleared here; the wheel then snaps, or with
          // snapping disabled returns to Idle, unless a new swipe arrives.
          _targetCurveAmount = 0;
          if (_snapSpeedThreshold > 0) {
            InternalState = ScrollState.Snapping;
            return;
          }
          break;
        case ScrollState.Snapping:
          _targetCurveAmount = UpdateSnapping();
          break;
        default:
          break;
      }

      // Ends motion when the remaining offset is negligible, avoiding endless tiny rotations.
      if (Mathf.Abs(_targetCurveAmount) < kEpsilonThreshold) {
        _targetCurveAmount = 0;
        InternalState = ScrollState.Idle;
      }
    }

    // Swiping Logic

    private void HandleSwipeUpdated(SwipeData data)
    {
      Vector3 prevTouch = _swipeHandler.ConvertToViewportSpace(data.PrevEndPosition);
      Vector3 nextTouch = _swipeHandler.ConvertToViewportSpace(data.EndPosition);

      // Touch y is clamped to the min and max relative range, then mapped to 0..1; with 0.03 and
      // 0.8, y 0.415 maps to 0.5.
      float prevYPosInWheel = SquishYIntoRange(prevTouch.y);
      float nextYPosInWheel = SquishYIntoRange(nextTouch.y);

      float prevDegree = GetDegreesFromWheelCircleY(prevYPosInWheel);
      float nextDegree = GetDegreesFromWheelCircleY(nextYPosInWheel);

      // The wheel turns by the angular distance the finger moved along the virtual circle, not by
      // raw screen distance.
      _targetCurveAmount = nextDegree - prevDegree;

      InternalState = ScrollState.Swiping;
    }

    // Returns in [0, 180]
    private float GetDegreesFromWheelCircleY(float y)
    {
      // Treats y as height on a unit-diameter circle: y 0.5 gives 90 degrees, y 1 gives 0, and y 0
      // gives 180 after the flip below.
      float degree = Mathf.Acos(Mathf.Abs(0.5f - y) * 2) * 57.2957795f; // (360 / 2*pi)

      if (y < 0.5f) {
        degree = 180.0f - degree;
      }
      return degree;
    }

    private float SquishYIntoRange(float y)
    {
      return (Mathf.Clamp(y, _minRelativeY, _maxRelativeY) - _minRelativeY) / (_maxRelativeY - _minRelativeY);
    }

    // Paging Logic

    public void PrevPage()
    {
      // Requests add up, so tapping twice quickly pages two steps.
      _targetCurveAmount += _angleDegreePerPage;

      InternalState = ScrollState.Paging;
    }
    
    public void NextPage()
    {
      _targetCurveAmount -= _angleDegreePerPage;

      InternalState = ScrollState.Paging;
    }

    // Snapping to product logic

    private float UpdateSnapping()
    {
      int prevProductIndex = ClosestPageToPivot();

      Vector3 productDirection = CalculatePageDirection(_angleDegreePerPage * prevProductIndex);

      float diffAngle = Vector3.Angle(CenterDirection, productDirection);
      // The sign of the cross product's x gives the rotation direction around the x axis, so the
      // wheel turns the short way back to the page.
      if (Vector3.Cross(CenterDirection, productDirection).x > 0) {
        diffAngle = -diffAngle;
      }

      return UpdateRotationOverFixedOffset(diffAngle);
    }

    // Dragging over each Product Logic

    private void UpdateDrag(float totalCurveOffset)
    {
      // The closest page is found before rotating, so the change event fires for the rotation
      // already applied.
      int prevProductIndex = ClosestPageToPivot();

      // If we landed on new board
      if (prevProductIndex != _activePageIndex) {
        // Determine whether to fire event for new product.
        // Flip is neccessary since offset direction is opposite of page changing direction
        if (totalCurveOffset > 0) {
          onWheelCenteredChangedNext.Invoke();
        }
        else {
          onWheelCenteredChangedPrev.Invoke();
        }
        _activePageIndex = prevProductIndex;
      }

      if (Mathf.Abs(totalCurveOffset) < _snapSpeedThreshold) {
        InternalState = ScrollState.Snapping;
      }

      UpdateWheelRotation(totalCurveOffset);
    }

    // Gradually rotate boards and return new curve amount

    private float UpdateRotationOverFixedOffset(float totalAngleOffset)
    {
      // SmoothDamp keeps _pageVelocity across frames, giving eased motion; only the per-frame step
      // is applied to the transform.
      float newTotalAngleOffset = Mathf.SmoothDamp(totalAngleOffset, 0, ref _pageVelocity, _smoothTime);

      float angle = (totalAngleOffset - newTotalAngleOffset);
      totalAngleOffset -= angle;

      if (Mathf.Abs(totalAngleOffset) < _snapSpeedThreshold) {
        InternalState = ScrollState.Snapping;
      }

      UpdateWheelRotation(angle);
      return totalAngleOffset;
    }
       
    // Determine Product CLosest by angle to the forward vector of the board

    private int ClosestPageToPivot()
    {
      // Any real angle is at most 180, so this start value is always beaten by the first page.
      float minAngle = int.MaxValue;
      int closestPageid = 0;

      for (int i = 0; i < _pageCount; i++) {
        Vector3 newProductDir = CalculatePageDirection(_angleDegreePerPage * i);
        float curAngle = Vector3.Angle(CenterDirection, newProductDir);

        if (curAngle < minAngle) {
          minAngle = curAngle;
          closestPageid = i;
        }
      }

      return closestPageid;
    }

    // Calculates forward vector of page at angle
    // Makes the assumption of x axis rotation - angle against the center board

    private Vector3 CalculatePageDirection(float angle)
    {
      // The current local rotation is included, so directions reflect the wheel as it is turned
      // now.
      return transform.localRotation * Quaternion.AngleAxis(angle + _centerStartingAngleX, Vector3.right) * Vector3.forward;
    }

    // Render Update called 
    private void UpdateWheelRotation(float delta)
    {
      transform.Rotate(Vector3.right, delta);
    }
  }
}
