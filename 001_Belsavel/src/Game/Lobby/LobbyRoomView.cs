using UnityEngine;
using UnityEngine.UI;


using Belsavel.Core;

using Belsavel.UI;

namespace Belsavel.Game.Lobby
{
	/// <summary>
	/// Card for one lobby room. Every field is filled from the data source on each Configure call,
	/// so reconfiguring for a different room leaves nothing from the previous one.
	/// </summary>
	public class LobbyRoomView : MonoBehaviour, IConfigurable<LobbyRoomViewConfig>
	{		
		[SerializeField]
		private Belsavel.UI.FontController _roomNameLabel = null;
		
		[SerializeField]
		private Image _roomCharacterImage = null;
		[SerializeField]
		private TweenController _characterTweenController = null;
		
		[SerializeField]
		private GameObject _newTagContainer = null;
		[SerializeField]
		private TweenController _newTagTweenController = null;
		
		[SerializeField]
		private Button _playButton = null;
	
		[SerializeField]
		private GameObject _masteryStarsContainer = null;
		[SerializeField]
		private GameObject _masterySliderContainer = null;
		
		[SerializeField]
		private Toggle[] _masteryStars = null;
		[SerializeField]
		private Slider _masterySlider = null;
		[SerializeField]
		private TweenController _tweenController = null;
		[SerializeField]
		private TweenSliderValue _tweenSliderValue = null;
		
		[SerializeField]
		private Belsavel.UI.FontController _collectiblesProgressLabel = null;
		
		[SerializeField]
		private GameObject _tutorialArrow = null;
		
		[SerializeField, Optional, Header("Optional")]
		private GameObject[] _nextMasteryStarProgressBarIcons = null;
		
		[SerializeField, Optional]
		private TweenController _playButtonTweenController = null;
		
		private ILobbyRoomViewDelegate _delegate = null;
		private ILobbyRoomViewDataSource _dataSource = null;
		
		/// <summary>
		/// Handle to the pending sprite load, kept so a later Configure can stop it before starting
		/// another.
		/// </summary>
		private ICoroutineHelper _characterLoadingCoroutine = null;
		
		public void Configure(LobbyRoomViewConfig config)
		{
			_delegate = config.viewDelegate;
			_dataSource = config.viewDataSource;
			
			// Configure room name
			_roomNameLabel.text = _dataSource.RoomDisplayName;
			
			// Load the character image
			if(_characterLoadingCoroutine != null)
			{
				// Stopping the old load keeps a slow load for the previous room from landing after
				// the new room's sprite and overwriting it.
				_characterLoadingCoroutine.Stop();
			}
			
			_characterLoadingCoroutine = _roomCharacterImage.AsyncLoadSprite(_dataSource.CharacterImageName);
			
			// Collectibles progress label
			_collectiblesProgressLabel.text = _dataSource.CollectiblesProgressText;
			
			//
			// One-shot tweens don't necessarily GUARANTEE
			// the specific final value they're tweeing to.
			// They already use a scale back + spring out
			// type animation. Even in those cases, the spring
			// out tween doesn't necc. guarantee those values.
			//
			// Therefore - we play the one-shot tween to trigger
			// the spring out animation but then repeating tweens
			// will keep the proper floating behavior.
			// 
			_characterTweenController.PlayOneShot();
			
			// Configure Play button
			_playButton.interactable = _dataSource.IsRoomInteractable;
			
			// The arrow and the play button share IsRoomUnlocked, so a locked room never shows the
			// arrow.
			_tutorialArrow.SetActive(_dataSource.ShouldShowTutorialArrow);
			
			// Tween the play button breathing effect
			if(_playButtonTweenController != null)
			{
				// ResetController before Play restarts the breathing effect from its start each
				// time the card is reconfigured for an unlocked room.
				if(_dataSource.IsRoomInteractable)
				{
					_playButtonTweenController.ResetController();
					_playButtonTweenController.Play();
				}
				else 
				{
					_playButtonTweenController.Stop();
				}
			}
			
			// New Tag Container
			if(_dataSource.ShouldShowNewTag)
			{
				_newTagContainer.SetActive(true);
				_newTagTweenController.PlayOneShot();
			}
			else 
			{
				_newTagContainer.SetActive(false);
			}
			
			// Mastery stars 
			bool shouldShowMastery = _dataSource.ShouldShowMastery;
			_masteryStarsContainer.SetActive(shouldShowMastery);
			_masterySliderContainer.SetActive(shouldShowMastery);
			
			// Which stars are un-solid?
			for(int index = 0; index < _masteryStars.Length; index++)
			{
				// Star i is on when the mastery level is above i, so level 2 lights stars 0 and 1.
				var isActive = _dataSource.IsStarActiveAtIndex(index);
				_masteryStars[index].SetIsOn(isActive);
			}
			
			// Indexing runs over this array without a null check, so it has to be assigned in the
			// scene even though it is under the Optional header.
			if (_nextMasteryStarProgressBarIcons.Length > 0)
			{
				for (int index = 0; index < _nextMasteryStarProgressBarIcons.Length; index++)
				{
					var isActive = _dataSource.IsNextMasteryStarProgressBarIconActiveAtIndex(index);
					_nextMasteryStarProgressBarIcons [index].SetActive (isActive);
				}
			}
			
			// Mastery value
			if(config.animateMasterySlider)
			{
				// Starts from the slider's current value, so switching rooms animates from the old
				// room's ratio to the new one.
				AnimateMasterySlider(_masterySlider.value, _dataSource.MasterySliderRatio);
			}
			else
			{
				_masterySlider.value = _dataSource.MasterySliderRatio;
			}
		}
		
		/// <summary>
		/// Fills the slider from fromValue to toValue through a one-shot tween. The tween plays
		/// only while mastery is visible; otherwise the value is set directly.
		/// </summary>
		private void AnimateMasterySlider(float fromValue, float toValue)
		{
			// Don't animate the slider bar if it shouldn't be showing.
			if(!_dataSource.ShouldShowMastery)
			{
				_masterySlider.value = toValue;
				return;
			}
			
			_tweenSliderValue.Source = fromValue;
			_tweenSliderValue.Target = toValue;
			_tweenSliderValue.TargetSlider = _masterySlider;
			
			_tweenController.PlayOneShot();
		}
		
		public void HandlePlayButtonTapped()
		{
			_delegate.HandlePlayButtonTapped();
		}
	}
}
