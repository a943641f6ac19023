/*
 * Lays a fixed set of child transforms out along a curve and scrolls them, so that a few children
 * can stand for a longer looping list of items. Each child has a curve parameter in [0,1), and
 * that range is treated as a loop. Paging, swipes and snapping each set a remaining offset in
 * _targetCurveAmount, which Update eases toward zero with SmoothDamp, and every child's parameter
 * moves by the same delta. A child that runs off one end of the curve wraps to the other end and
 * takes the next or previous item index, which raises the hidden, shown and range events.
 * DirtyData builds _data in the order of transform children and has to run before positions are
 * updated.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.InputHandling;
using UnityEngine;
using UnityEngine.Events;

namespace Belsavel.Game
{
	[RequireComponent(typeof (BaseCurve))]
	[ExecuteInEditMode]
	public class BezierScrollView :  MonoBehaviour, IInfiniteScrollView
	{
		/// <summary>
		/// Update does work only outside Idle. Paging and Swiping both move on to Snapping once the
		/// remaining offset is under _snapSpeedThreshold, and Snapping ends in Idle once it is
		/// under kEpsilon.
		/// </summary>
		public enum ScrollState
		{
			Idle,
			Paging,
			Swiping,
			Snapping
		}

		public enum SwipeDirection
		{
			Horizontal,
			Vertical
		}

		/// <summary>
		/// The curve parameter that counts as the center. Snapping aligns the nearest child to it,
		/// and DirtyData places child 0 here.
		/// </summary>
		[Range(0,1)]
		[Tooltip("Specifies the position on the curve from [0,1] where the center element will be.")]
		[SerializeField] private float _pivot = 0.5f;

		[Range(0.1f,2)]
		[Tooltip("Controls the speed in which the elements move from dragging or paging.")]
		[SerializeField] private float _smoothTime = 0.3f;

		[SerializeField] private SwipeDirection _swipeDirection;

		[SerializeField] private bool _invertSwipeDirection;

		[Tooltip("Amount of intensity of moving elements from a swipe.")]
		[Range(.001f, 0.09f)][SerializeField] private float _swipeMagnitude = 0.03f;

		/// <summary>
		/// A remaining offset below this ends paging or swiping and starts snapping to the nearest
		/// child.
		/// </summary>
		[Range(0f, 0.09f)][SerializeField] private float _snapSpeedThreshold= 0.02f;

		private const float kEpsilon = 0.0001f;

		[SerializeField] private BaseCurve _curve;
		private SwipeHandler _swipeHandler;

		/// <summary>
		/// Shared SmoothDamp velocity for every state, so motion stays continuous when the state
		/// changes mid-move.
		/// </summary>
		private float _pageVelocity;
		/// <summary>
		/// Curve distance still to travel. PrevPage and NextPage add or subtract one SpacingStep, a
		/// swipe overwrites it, and each update replaces it with what is left.
		/// </summary>
		private float _targetCurveAmount;
		/// <summary>
		/// Wrapped item indices of the first and last child on the curve; each wrap of a child
		/// shifts both by one.
		/// </summary>
		private int _rangeStart;
		private int _rangeEnd;
		private int _startingElementIndex;
		private int _totalElements;

		private ScrollState _internalState;

		private delegate Vector3 PerformCurvePositionCalculation(float curveT);
		/// <summary>
		/// One entry per transform child, in child order. The entries are structs, so they are
		/// changed in place through the array or ref, never through a copy.
		/// </summary>
		private BezierScrollData[] _data = new BezierScrollData[0];
		private bool _dataNeedsConfigure;

		public InfiniteScrollViewEvents.ScrollDeltaChange onScrollDeltaChanged = new InfiniteScrollViewEvents.ScrollDeltaChange();
		public InfiniteScrollViewEvents.ScrollVisibleRange onElementRangeChanged = new InfiniteScrollViewEvents.ScrollVisibleRange();
		public InfiniteScrollViewEvents.ScrollElementChange onElementInstantiated = new InfiniteScrollViewEvents.ScrollElementChange();
		public InfiniteScrollViewEvents.ScrollElementChange onElementShown = new InfiniteScrollViewEvents.ScrollElementChange();
		public InfiniteScrollViewEvents.ScrollElementChange onElementHidden = new InfiniteScrollViewEvents.ScrollElementChange();
		public InfiniteScrollViewEvents.ScrollElementChange onElementCentered = new InfiniteScrollViewEvents.ScrollElementChange();

		// required interface properties
		public float SpacingStep { get { int childCount = ChildCount; return childCount == 0 ? 0.0f : 1.0f / childCount; } }
		/// <summary>
		/// Besides returning the child count, this getter clears _data when there are no children
		/// and falls back to the child count when no total was configured. It also reallocates
		/// _data and flags it for DirtyData when the count changes.
		/// </summary>
		public int ChildCount { get { int childCount = transform.childCount;
				if (childCount <= 0)
				{
					_data = new BezierScrollData[0];
					return 0;
				}
				if (_totalElements <= 0)
				{
					Debug.LogWarning("BezierScrollView: not enough elements to populate number of children in scroll view.");
					_totalElements = childCount;
				}

				if (_data.Length != childCount)
				{
					_data = new BezierScrollData[childCount];
					_dataNeedsConfigure = true;
				}

				return childCount;	
			} }

		// required interface events
		public InfiniteScrollViewEvents.ScrollDeltaChange OnScrollDeltaChanged { get { return onScrollDeltaChanged; } }
		public InfiniteScrollViewEvents.ScrollVisibleRange OnElementRangeChanged { get { return onElementRangeChanged; } }
		public InfiniteScrollViewEvents.ScrollElementChange OnElementInstantiated { get { return onElementInstantiated; } }
		public InfiniteScrollViewEvents.ScrollElementChange OnElementShown { get { return onElementShown; } }
		public InfiniteScrollViewEvents.ScrollElementChange OnElementHidden { get { return onElementHidden; } }
		public InfiniteScrollViewEvents.ScrollElementChange OnElementCentered { get { return onElementCentered; } }

		/// <summary>
		/// Applies the item count and start index right away by rebuilding every child's parameter
		/// and index.
		/// </summary>
		public void Configure(int totalElements, int startingElementIndex = 0)
		{
			_startingElementIndex = startingElementIndex;
			_totalElements = totalElements;

			DirtyData();
		}

		/// <summary>
		/// One page is one child spacing; with 4 children, PrevPage adds 0.25 of the curve to
		/// travel.
		/// </summary>
		public void PrevPage()
		{
			_targetCurveAmount += SpacingStep;
			InternalState = ScrollState.Paging;
		}

		public void NextPage()
		{
			_targetCurveAmount -= SpacingStep;
			InternalState = ScrollState.Paging;
		}

		private ScrollState InternalState
		{
			get { return _internalState; }
			set { _internalState = value; }
		}

		private void Awake()
		{
			DirtyData();

			_swipeHandler = GetComponent<SwipeHandler>();
			if (_swipeHandler != null)
				_swipeHandler.SwipeUpdated.AddListener(HandleSwipeUpdated);
		}

		private void OnDestroy()
		{
			if (_swipeHandler != null)
				_swipeHandler.SwipeUpdated.RemoveListener(HandleSwipeUpdated);
		}

		private void Update()
		{
			HandleEditorUpdate();

			if (_internalState != ScrollState.Idle)
				InternalUpdate();
		}

		/// <summary>
		/// The Conditional attribute drops calls to this method in builds without UNITY_EDITOR. In
		/// edit mode it re-lays out every frame, and in the editor the A and S keys page.
		/// </summary>
		[System.Diagnostics.Conditional("UNITY_EDITOR")]
		private void HandleEditorUpdate()
		{
			if (!Application.isPlaying)
				DirtyData();

			if (Input.GetKeyDown(KeyCode.A))
				PrevPage();

			if (Input.GetKeyDown(KeyCode.S))
				NextPage();
		}

		private void InternalUpdate()
		{
			switch (_internalState)
			{
				case ScrollState.Paging:
					_targetCurveAmount = UpdateElementsOverFixedOffset(_targetCurveAmount);
					break;
				case ScrollState.Swiping:
					_targetCurveAmount = UpdateDrag(_targetCurveAmount);
					break;
				case ScrollState.Snapping:
					_targetCurveAmount = UpdateSnapping();
					break;
			}

			// Settling under kEpsilon zeroes the offset, goes Idle and reports the child nearest
			// the pivot as centered.
			if (Mathf.Abs(_targetCurveAmount) < kEpsilon)
			{
				_targetCurveAmount = 0.0f;
				InternalState = ScrollState.Idle;

				// send event with new element at center
				var nearestToCenter = ClosestChildToPivot();
				onElementCentered.Invoke(nearestToCenter.ElementIndex, nearestToCenter.Element);
			}
		}

		/// <summary>
		/// Only the chosen axis is used. For example, a viewport x of 2.0 with magnitude 0.03 sets
		/// 0.06 to travel, which replaces any offset still pending rather than adding to it.
		/// </summary>
		private void HandleSwipeUpdated(SwipeData data)
		{
			var vector = data.SwipeVectorViewportSpace;
			var totalAmount = 0.0f;

			// hard to control vertical motion
			totalAmount = _swipeDirection == SwipeDirection.Horizontal ? vector.x : vector.y;
			totalAmount = _invertSwipeDirection ? -totalAmount : totalAmount;
			_targetCurveAmount = totalAmount * _swipeMagnitude;

			InternalState = ScrollState.Swiping;
		}

		/// <summary>
		/// Lays children out from the pivot at one SpacingStep apart. Children whose parameter
		/// reaches 1 wrap to the start of the curve and take the item indices just before
		/// _startingElementIndex.
		/// </summary>
		private void DirtyData()
		{
			// calculate our starting index (wrap around)
			var currIndex = _startingElementIndex;
			var countInFront = 0;
			var countInBack = 0;

			for (var i = 0; i < ChildCount; ++i)
			{
				var child = transform.GetChild(i);
				var t = _pivot + i * SpacingStep;

				if (t >= 1.0f)
				{
					// calculate old index (wrap around)
					var backIndex = ChildCount - i; // back index is negative, representing number of pages behind the count
					// Example: pivot 0.5, 4 children, 10 items, start 0. Children 0 and 1 get t
					// 0.5 and 0.75 with items 0 and 1. Child 2 gets backIndex 2, so oldIndex is
					// 10+0-2 = 8 and t wraps to 0. Child 3 gets backIndex 1, so it takes item 9 at
					// t 0.25.
					var oldIndex = _totalElements + _startingElementIndex - backIndex;
					currIndex = MathUtils.Wrap(oldIndex, 0, _totalElements);
					countInBack++;
				}
				else
				{
					countInFront++;
				}

				t = Mathf.Repeat(t, 1.0f);
				// A ref is needed because BezierScrollData is a struct; configuring a copy would
				// leave the array unchanged.
				ref var data = ref _data[i];
				data.Configure(new BezierScrollDataConfig
					               {
						               element = child,
						               t = t,
						               index = currIndex,
						               curvePositionDelegate = CalculateCurvePosition,
					               });
				onElementInstantiated.Invoke(currIndex, child.gameObject);

				// increment our index, but keep in range
				currIndex = MathUtils.Wrap(currIndex + 1, 0, _totalElements);
			}

			// In the example above, two children are in back and two in front, so the range runs
			// from -2 wrapped to 8 through item 1.
			_dataNeedsConfigure = false;

			// init range with our starting element index
			_rangeStart = MathUtils.Wrap(_startingElementIndex - countInBack, 0, _totalElements);
			_rangeEnd = MathUtils.Wrap((_startingElementIndex + countInFront)-1, 0, _totalElements);
		}

		private float UpdateSnapping()
		{
			// find closest item to our center point
			var smallestDistance = MinSnapOffsetFromCenter();

			// start tweening towards our closest child 
			return UpdateElementsOverFixedOffset(smallestDistance);
		}

		/// <summary>
		/// The whole eased value is applied every frame, not just the change, so a swipe keeps
		/// pushing the children with a decaying momentum until snapping takes over.
		/// </summary>
		private float UpdateDrag(float totalCurveOffset)
		{
			var newTotalDelta = Mathf.SmoothDamp(totalCurveOffset, 0.0f, ref _pageVelocity, _smoothTime);

			if (Mathf.Abs(newTotalDelta) < _snapSpeedThreshold)
				InternalState = ScrollState.Snapping;

			UpdateElementPositions(newTotalDelta);
			return newTotalDelta;
		}

		// will tween towards 0.0, slowing down the closer we get
		private float UpdateElementsOverFixedOffset(float totalCurveOffset)
		{
			// Only the distance covered this frame is applied, so the total movement adds up to
			// the starting offset. For example, an offset of 0.25 eased to 0.2 moves the children
			// by 0.05 and leaves 0.2 to go.
			var newTotalDelta = Mathf.SmoothDamp(totalCurveOffset, 0.0f, ref _pageVelocity, _smoothTime);
			var delta = totalCurveOffset - newTotalDelta;
			totalCurveOffset -= delta;

			// if we've reach our threshold, begin snapping
			if (Mathf.Abs(totalCurveOffset) < _snapSpeedThreshold)
				InternalState = ScrollState.Snapping;

			UpdateElementPositions(delta);
			return totalCurveOffset;
		}

		/// <summary>
		/// Rebuilds _data first if it is stale or the child count changed. It then offsets every
		/// child and wraps the ones that left [0,1] before the ones still inside are placed.
		/// </summary>
		public void UpdateElementPositions(float delta)
		{
			if (_dataNeedsConfigure || _data.Length != transform.childCount)
				DirtyData();

			onScrollDeltaChanged.Invoke(delta);

			var i = 0;

			// first, calculate new position data with delta
			var indexInFront = new List<int>(); // these elements are in front of our fixed pivot (>1.0f)
			var indexInBack = new List<int>(); // these elements are behind our fixed pivot (<0.0f); 
			var indexWithin = new List<int>(); // these elements are within current view

			// Each child is sorted by where it would land: past 1 counts as front, below 0 counts
			// as back, and anything else is within.
			for (i = 0; i < _data.Length; ++i)
			{
				_data[i].UpdateNewDesiredCurveT(delta);

				if (_data[i].DesiredCurveT > 1.0f)
					indexInFront.Add(i);
				else if (_data[i].DesiredCurveT < 0.0f)
					indexInBack.Add(i);
				else
					indexWithin.Add(i);
			}

			// if closing up to the element front of our current pivot, we need to adjust the elements in the back 
			indexInBack.Sort((dataIndexA, dataIndexB) => (_data[dataIndexA].DesiredCurveT < _data[dataIndexB].DesiredCurveT) ? -1 : 1);

			// if closing away from the element behind the pivot, we need to move element in front of us behind us
			indexInFront.Sort((dataIndexA, dataIndexB) => (_data[dataIndexA].DesiredCurveT > _data[dataIndexB].DesiredCurveT) ? -1 : 1);

			// apply new position data to each index
			// we have to apply the data in order since moving back to front could cause overlapping issues with incorrect order
			// each index has a range <0.0 - 1.0>

			// push back elements out front (since their T < 0.0f);
			for (i = 0; i < indexInBack.Count; ++i)
			{
				// The loop reads Count on every pass, so a re-added index is handled again.
				// Example: a desired value of -1.3 is re-queued, shifted to -0.3 and drawn at 0.7.
				// On its second pass the range advances again, so each page crossed moves the
				// range by one.
				var elementIndex = indexInBack[i];

				// loop data if we're over multiple pages
				if (_data[elementIndex].IsOverMultiplePagesInBack)
					indexInBack.Add(elementIndex);

				ShiftBackToFront(ref _data[elementIndex]);
				_data[elementIndex].ApplyNewPosition();
			}

			// push front elements back behind (since their T > 1.0f);
			for (i = 0; i < indexInFront.Count; ++i)
			{
				var elementIndex = indexInFront[i];

				// loop data if we're over multiple pages
				if (_data[elementIndex].IsOverMultiplePagesInFront)
					indexInFront.Add(elementIndex);

				ShiftFrontToBack(ref _data[elementIndex]);
				_data[elementIndex].ApplyNewPosition();
			}

			// update all elements in range
			for (i = 0; i < indexWithin.Count; ++i)
			{
				_data[indexWithin[i]].ApplyNewPosition();
			}
		}

		// returns the difference of our current total delta amount and our closest child centered element
		private float MinSnapOffsetFromCenter()
		{
			return _pivot - ClosestChildToPivot().CurveT;
		}

		/// <summary>
		/// Measures the plain distance |CurveT - pivot| without wrapping across the ends of the
		/// curve, and keeps the first child found at the smallest distance.
		/// </summary>
		private BezierScrollData ClosestChildToPivot()
		{
			float distance = int.MaxValue;
			var closestData = _data.GetFirst();
			for (var i = 0; i < _data.Length; ++i)
			{
				var curve = Mathf.Max(_data[i].CurveT, _pivot);
				var pivot = Mathf.Min(_data[i].CurveT, _pivot);
				var distanceForIndex = curve - pivot;

				if (distanceForIndex < distance)
				{
					distance = distanceForIndex;
					closestData = _data[i];
				}
			}

			return closestData;
		}

		/// <summary>
		/// Turns a curve parameter into a world position by adding this transform's position.
		/// Without a curve, every child goes to the origin.
		/// </summary>
		private Vector3 CalculateCurvePosition(float t)
		{
			if (_curve == null)
				return Vector3.zero;

			return _curve.GetPoint(t) + transform.position;
		}

		/// <summary>
		/// A child wrapped past the start reappears at the far end as the new last item, so the
		/// range moves forward one and the child takes _rangeEnd.
		/// </summary>
		private void ShiftBackToFront(ref BezierScrollData element)
		{
			onElementHidden.Invoke(element.ElementIndex, element.Element);

			_rangeStart = MathUtils.Wrap(_rangeStart + 1, 0, _totalElements);
			_rangeEnd = MathUtils.Wrap(_rangeEnd + 1, 0, _totalElements);

			element.ShiftDesiredCurveBackToFront();
			element.ReconfigureIndex(_rangeEnd);

			onElementShown.Invoke(element.ElementIndex, element.Element);
			onElementRangeChanged.Invoke(_rangeStart, _rangeEnd);
		}

		/// <summary>
		/// This mirrors ShiftBackToFront: the range moves back one and the wrapped child becomes
		/// the new first item, _rangeStart.
		/// </summary>
		private void ShiftFrontToBack(ref BezierScrollData element)
		{
			onElementHidden.Invoke(element.ElementIndex, element.Element);

			_rangeStart = MathUtils.Wrap(_rangeStart - 1, 0, _totalElements);
			_rangeEnd = MathUtils.Wrap(_rangeEnd - 1, 0, _totalElements);

			element.ShiftDesiredCurveFrontToBack();
			element.ReconfigureIndex(_rangeStart);

			onElementShown.Invoke(element.ElementIndex, element.Element);
			onElementRangeChanged.Invoke(_rangeStart, _rangeEnd);
		}

		/// <summary>
		/// CurveT is the wrapped position that was last applied, and DesiredCurveT is the unwrapped
		/// target for this update, which can lie outside [0,1].
		/// </summary>
		private struct BezierScrollData : IConfigurable<BezierScrollDataConfig>
		{
			public float CurveT { get; private set; }
			public float DesiredCurveT { get; private set; }
			public int ElementIndex { get; private set; }
			public GameObject Element { get { return _element.gameObject; } }
			public bool IsOverMultiplePagesInFront { get { return DesiredCurveT > 2.0f; } }
			public bool IsOverMultiplePagesInBack { get { return DesiredCurveT < -1.0f; } }

			private Transform _element;
			private PerformCurvePositionCalculation _calculateCurvePosition;

			public void Configure(BezierScrollDataConfig config)
			{
				_element = config.element;
				_calculateCurvePosition = config.curvePositionDelegate;

				// update our curve t
				CurveT = config.t;
				DesiredCurveT = config.t;
				ReconfigureIndex(config.index);
				ApplyNewPosition();
			}

			public void UpdateNewDesiredCurveT(float delta)
			{
				// Built from the applied CurveT, so each call replaces the previous desired value
				// instead of adding to it.
				DesiredCurveT = CurveT + delta;
			}

			/// <summary>
			/// Subtracts a whole page only when the value is below -1; ApplyNewPosition's Repeat
			/// does the final wrap.
			/// </summary>
			public void ShiftDesiredCurveBackToFront()
			{
				if (IsOverMultiplePagesInBack)
					DesiredCurveT += 1.0f;
			}

			public void ShiftDesiredCurveFrontToBack()
			{
				if (IsOverMultiplePagesInFront)
					DesiredCurveT -= 1.0f;
			}

			public void ReconfigureIndex(int newElementIndex)
			{
				ElementIndex = newElementIndex;
				// Renames the GameObject to its item index, so the hierarchy shows which item each
				// child holds.
				_element.name = newElementIndex.ToString();
			}

			public void ApplyNewPosition()
			{
				// Repeat wraps into [0,1), for example -0.3 to 0.7 and 1.2 to 0.2.
				var newCurveT = Mathf.Repeat(DesiredCurveT, 1.0f);
				_element.position = _calculateCurvePosition(newCurveT);
				CurveT = newCurveT;
			}
		}

		private struct BezierScrollDataConfig
		{
			public Transform element;
			public float t;
			public int index;

			public PerformCurvePositionCalculation curvePositionDelegate;
		}
	}
}
