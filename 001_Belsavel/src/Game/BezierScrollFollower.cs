/*
 * Places each child transform at evenly spaced points along the curve on this object, starting at
 * _pivot, and slides them all along the curve whenever the source scroll view reports a scroll
 * delta. DirtyData builds one entry per child holding its transform and current curve parameter t.
 * UpdateElementPositions adds the scaled delta to each stored t and wraps it into [0,1). In the
 * editor outside play mode, Update re-places the layout every frame; at runtime positions change
 * only through the scroll listener registered in Awake or Configure.
 */
using UnityEngine;
using UnityEngine.UI;
using Belsavel.Core;
using System.Diagnostics;

namespace Belsavel.Game
{
	[RequireComponent(typeof(BaseCurve))]
	[ExecuteInEditMode]
	public class BezierScrollFollower : MonoBehaviour
	{
		[Range(0, 1)]
		[SerializeField]
		[Tooltip("Specifies the position on the curve from [0,1] where the center element will be.")]
		private float _pivot = 0.5f;

		[Tooltip("1 = follows exactly the same as target. 0 = not at all.")]
		[SerializeField]
		private float _followMagnitude = 1.0f;

		#region Private Data
		private float _spacingStep;
	    private BaseCurve _curve;
	    
		[SerializeField]
	    private BezierScrollView _bezierScrollView;
	    private IInfiniteScrollView _sourceView;
	    
	    /// <summary>
	    /// Starts empty, so UpdateElementPositions does nothing until DirtyData fills it; entries
	    /// are structs, changed in place through the array index rather than through copies.
	    /// </summary>
	    private BezierScrollFollowerData[] _data = new BezierScrollFollowerData[0];

	    private struct BezierScrollFollowerData : IConfigurable<BezierScrollFollowerDataConfig>
	    {
	    	private Transform _element;

	    	public float CurveT { get; private set; }
	    	
	    	#region IConfigurable
	    	
	    	public void Configure(BezierScrollFollowerDataConfig config)
	    	{
	    		_element = config.element;
	    		ReconfigurePosition(config.newPosition, config.t);
	    	}
	    	
	    	#endregion
	    	
	    	public void ReconfigurePosition(Vector3 newPosition, float t)
	    	{
	    		_element.position = newPosition;
	    		CurveT = t;
	    	}
	    }
	    
	    private struct BezierScrollFollowerDataConfig
	    {
	    	public Transform element;
	    	public Vector3 newPosition;
	    	public float t;
	    }
	    #endregion

		#region Public Interface
		/// <summary>
		/// Moves the scroll listener from the previous source, if any, to followView, so only one
		/// source drives this follower at a time.
		/// </summary>
		public void Configure(IInfiniteScrollView followView)
		{
			if(_sourceView != null)
			{
				_sourceView.OnScrollDeltaChanged.RemoveListener(OnScrollDeltaChanged);
			}
			_sourceView = followView;
	    	_sourceView.OnScrollDeltaChanged.AddListener(OnScrollDeltaChanged);
		}
	    #endregion

		#region Private Functionality
	    private void Awake()
	    {
	    	_sourceView = _bezierScrollView;

			DirtyData();

			if (_sourceView != null)
			{
				_sourceView.OnScrollDeltaChanged.AddListener(OnScrollDeltaChanged);   
			}
	    }

	    private void OnDestroy()
	    {
	    	if (_sourceView != null)
			{
				_sourceView.OnScrollDeltaChanged.RemoveListener(OnScrollDeltaChanged);   
			}
	    }

	    [Conditional("UNITY_EDITOR")]
	    private void Update()
	    {
	    	if (Application.isPlaying)
			{
				return;
			}

			// Rebuilds only if the child count changed; the zero delta then re-places every
			// element at its stored t.
			DirtyData();
	    	UpdateElementPositions(0);
	    }

		private void OnScrollDeltaChanged(float delta)
		{
			UpdateElementPositions(delta * _followMagnitude);
		}

	    private void DirtyData()
	    {
	    	var count = transform.childCount;

	    	if (count <= 0)
	    	{
	    		_data = new BezierScrollFollowerData[0];
	    		return;
	    	}

	    	// With the same child count the stored t values are kept, so scroll offsets already
	    	// applied survive; only a change in count resets the layout.
	    	if (_data.Length == count)
	    	{
	    		return;
	    	}
	    	
	    	// recollect data and configure
	    	_data = new BezierScrollFollowerData[count];
	    	_curve = GetComponent<BezierCurve>();
	    	// Example: 4 children with _pivot 0.5 give a step of 0.25 and t values 0.5, 0.75, 0
	    	// (1.0 wrapped by Repeat) and 0.25.
	    	_spacingStep = 1.0f / count;

	    	for (var i = 0; i < count; ++i)
	    	{
	    		var t = _pivot + i * _spacingStep;
	    		t = Mathf.Repeat(t, 1.0f);
	    		_data[i].Configure(new BezierScrollFollowerDataConfig
	    		{
		    		element = transform.GetChild(i),
		    		newPosition = CalculateCurvePosition(t),
		    		t = t
	    		});
	    	}
	    }

	    private void UpdateElementPositions(float delta)
	    {
	    	for(var i = 0; i < _data.Length; ++i)
	    	{
	    		// Deltas accumulate into the stored t: a t of 0.9 plus a delta of 0.2 wraps to
	    		// about 0.1.
	    		var newT = Mathf.Repeat(_data[i].CurveT + delta, 1.0f);
	    		_data[i].ReconfigurePosition(CalculateCurvePosition(newT), newT);
	    	}
	    }

	    private Vector3 CalculateCurvePosition(float t)
	    {
	    	// _curve is fetched only when DirtyData rebuilds, so until then every element is
	    	// placed at the origin; otherwise the curve point is offset by this object's world
	    	// position.
	    	if (_curve == null)
	    	{
	    		return Vector3.zero;
	    	}
	    	return _curve.GetPoint(t) + transform.position;
	    }
	    #endregion
	}
}
