/*
 * Shows one of four arrow objects for the configured offset direction. When the view begins
 * showing, it attaches a follower that tracks the configured target. OnViewShowBegin is reached
 * through the helper subscription made in Awake and reads the config stored by Configure, so
 * Configure must run first.
 */
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	/// Displays arrows.
	public class AppArrowsView : MonoBehaviour, IConfigurable<HighlightArrowConfig>, IViewEventSubscriber, IViewShowBeginSubscriber
	{
		[SerializeField]
		private GameObject _upArrow;
		
		[SerializeField]
		private GameObject _downArrow;

		[SerializeField]
		private GameObject _leftArrow;
		
		[SerializeField]
		private GameObject _rightArrow;
		
		[SerializeField]
		private ViewShowHideHelper _showHideHelper;

		/// <summary>
		/// Stored by Configure and read later by SetFollow; null until Configure has been called.
		/// </summary>
		private HighlightArrowConfig _highlightArrowConfig;

		private void Awake()
		{
			_showHideHelper.Subscribe(this);
		}
		
		private void OnDestroy()
		{
			_showHideHelper.Unsubscribe(this);
		}
		
		public void Configure(HighlightArrowConfig data)
		{
			_highlightArrowConfig = data;
			
			SetViewDirection(data.OffsetDirection);
		}

		public void OnViewShowBegin(GameObject view)
		{
			SetFollow();
		}
		
		private void SetViewDirection(Direction direction)
		{
			_upArrow.SetActive(false);
			_downArrow.SetActive(false);
			_leftArrow.SetActive(false);
			_rightArrow.SetActive(false);

			// The vertical directions show the opposite arrow (UP shows the down arrow), while the
			// horizontal ones show the same-named arrow. Any other value leaves all four hidden.
			switch (direction)
			{
			case Direction.UP:
				_downArrow.SetActive(true);
				break;
			case Direction.DOWN:
				_upArrow.SetActive(true);
				break;
			case Direction.RIGHT:
				_rightArrow.SetActive(true);
				break;
			case Direction.LEFT:
				_leftArrow.SetActive(true);
				break;	
			}
		}
		
		private void SetFollow()
		{
			IFollowUIObject follow;
			
			// The as-cast yields null for a plain Transform or a null target. Unity's
			// object-to-bool conversion treats that null as false, which selects the
			// plain-transform follower.
			if (_highlightArrowConfig.TargetTransform as RectTransform)
			{
				follow = this.GetOrAddComponent<FollowRectTransformUIObject>();
				// The other follower kind is removed so only one follow component drives the
				// position.
				this.RemoveComponent<FollowTransformUIObject>();
			}
			else
			{
				follow = this.GetOrAddComponent<FollowTransformUIObject>();
				this.RemoveComponent<FollowRectTransformUIObject>();
			}
			
			follow.TargetTransform = _highlightArrowConfig.TargetTransform;
			follow.Offset = _highlightArrowConfig.UISpaceOffset;
			follow.WorldSpaceOffset = _highlightArrowConfig.WorldSpaceOffset;
			follow.DestroyIfTargetLost = _highlightArrowConfig.DestroyIfTargetLost;
		}
	}
}
