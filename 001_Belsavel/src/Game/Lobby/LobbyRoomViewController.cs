/*
 * Drives one lobby room view from whichever room the current-room source reports, acting as both
 * the view's data source and its play-button delegate. Present stores the view and configures it
 * without slider animation, and each later room change reconfigures it with animation and plays a
 * sound. Every configure pass also starts or removes a tournament overlay, which is presented one
 * frame later by a coroutine and kept as a disposable. While the first-time tutorial is
 * incomplete, the controller listens for its completion or cancellation so the tutorial arrow can
 * appear. Dispose drops the subscriptions, the pending coroutine and the overlay.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

using Belsavel.Audio;

using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;

using Belsavel.Game.Bingo;

using Belsavel.Game.Collectibles;

using Belsavel.Game.Tournament;
using Belsavel.Game.Tutorials;
using Belsavel.Tutorials;

using Belsavel.UI;


using IDisposable = System.IDisposable;

namespace Belsavel.Game.Lobby
{		
	public class LobbyRoomViewController : IDisposable, ILobbyRoomViewDelegate, ILobbyRoomViewDataSource
	{
		/// <summary>
		/// Localization key for the name shown on a locked room; its string is formatted with the
		/// room's minimum level.
		/// </summary>
		private const string kRoomLockedKey = "LOBBY_VIEW:ROOM_LOCKED";
		private const string kChangeRoomAudioString = "change_room";
		
		private LobbyRoomView _view = null;
		private ICurrentRoomDataSource _currentRoomDataSource = null;
		/// <summary>
		/// Set to NullRoom.Instance in the constructor, then replaced on Present and on each room
		/// change.
		/// </summary>
		private IRoom _currentRoom = null;
		
		private CoroutineHelper _presentTournamentHubHelper = null;
		private IDisposable _tournamentLobbyViewDisposable = null;
		
		/// <summary>
		/// Static, so the flag is shared by every controller for the rest of the session; it lets
		/// the tutorial arrow show after a cancelled FTUE, which IsTutorialComplete alone would not
		/// report.
		/// </summary>
		private static bool ftueFinishedThisSession = false;
		
		public LobbyRoomViewController(ICurrentRoomDataSource currentRoomDataSource)
		{
			_currentRoom = NullRoom.Instance;
			
			_currentRoomDataSource = currentRoomDataSource;
			// Subscribed here rather than in Present, so room changes are tracked before a view
			// exists; ConfigureViews skips the null view but still updates the tournament overlay.
			// Dispose is the only place that unsubscribes.
			_currentRoomDataSource.CurrentRoomChanged += HandleCurrentRoomChanged;
		}

		public void Present(LobbyRoomView view)
		{
			_view = view;
			
			_currentRoom = _currentRoomDataSource.CurrentRoom;
			// false sets the mastery slider directly instead of tweening from whatever value the
			// view held before.
			ConfigureViews(false);
			
			// Register for the FTUE finish event, if the user happens to be
			// going through that flow.
			if(!TutorialManager.Instance.IsTutorialComplete(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FTUETutorialId))
			{
				// Both handlers route to HandleTutorialFinished, which removes both subscriptions,
				// so the refresh runs once whichever event fires first.
				TutorialManager.TutorialComplete += HandleTutorialComplete;
				FTUE.OnCancelTutorial += HandleTutorialFinished;
			}
		}

		public void Dispose()
		{
			if(_currentRoomDataSource != null)
			{
				_currentRoomDataSource.CurrentRoomChanged -= HandleCurrentRoomChanged;
				_currentRoomDataSource = null;
			}
			
			if(_view != null)
			{
				_view = null;
			}
			
			// Removed unconditionally; removing a handler that was never added leaves a C# event
			// unchanged.
			TutorialManager.TutorialComplete -= HandleTutorialComplete;
			FTUE.OnCancelTutorial -= HandleTutorialFinished;
			
			if(_presentTournamentHubHelper != null)
			{
				_presentTournamentHubHelper.Stop();
				_presentTournamentHubHelper = null;
			}
			
			if(_tournamentLobbyViewDisposable != null)
			{
				_tournamentLobbyViewDisposable.Dispose();
				_tournamentLobbyViewDisposable = null;
			}
		}
		
		#region ILobbyRoomViewDelegate

		/// <summary>
		/// A star is filled for each index below the mastery level: level 2 fills stars 0 and 1.
		/// </summary>
		public bool IsStarActiveAtIndex(int index)
		{
			var numStars = _currentRoomDataSource.RoomMasteryManager.GetMasteryLevel(_currentRoom.RoomId);
			return numStars > index;
		}

		/// <summary>
		/// Only the icon whose index equals the mastery level is active, marking the next star to
		/// earn: level 2 lights icon 2 only.
		/// </summary>
		public bool IsNextMasteryStarProgressBarIconActiveAtIndex(int index){
			var numStars = _currentRoomDataSource.RoomMasteryManager.GetMasteryLevel(_currentRoom.RoomId);
			return numStars == index;
		}

		public void HandlePlayButtonTapped()
		{
			// Entry rules are checked again on tap; when entry is refused, the error message is
			// shown and no navigation happens.
			if(!IRoomExtensions.CanEnterRoom(_currentRoom))
			{
				IRoomExtensions.ShowEnterRoomErrorMessage(_currentRoom);
				return;
			}
            
			ApplicationController.Instance.GoToBingoRoom(_currentRoom.RoomId);
		}

        #endregion

		#region ILobbyRoomViewDataSource
		
		/// <summary>
		/// The tag shows only for an unlocked room that has not been visited. For an active
		/// tournament the visit is looked up by tournament group id rather than room id, and if no
		/// tournament data loads the room counts as unvisited.
		/// </summary>
		public bool ShouldShowNewTag
		{
			get 
			{
				bool hasVisitedRoom = false;
				
				var tournamentManager = TournamentManagerFactory.GetManager();
				
				// Tournaments have separate tag logic.
				// Specifically, we want to check the tournament group id.
				if(tournamentManager.IsRoomIdAnActiveTournament(_currentRoom.RoomId))
				{
					var tournamentData = tournamentManager.LoadTournamentDataByRoomId(_currentRoom.RoomId);
					if(tournamentData != null)
					{
						hasVisitedRoom = GameContextModel<VisitedTournamentGroupIdListMessage, VisitedTournamentGroups>.Instance.HasTournamentGroupBeenVisited(tournamentData.TournamentGroupId);
					}
				}
				else // Normal logic 
				{
					hasVisitedRoom = GameContextModel<VisitedRoomIdListMessage, VisitedRooms>.Instance.HasRoomBeenVisited(_currentRoom.RoomId);
				}
				
				return !hasVisitedRoom && IsRoomUnlocked;
			}
		}
		
		public bool IsRoomInteractable
		{
			get 
			{
				return IsRoomUnlocked;
			}
		}
		
		public bool ShouldShowMastery
		{
			get 
			{
				// Uses the tournament manager's active-tournament check, which is a different
				// source from IsTournament below, which reads the world's flag.
				var isTournament = TournamentManagerFactory.GetManager().IsRoomIdAnActiveTournament(_currentRoom.RoomId);
				return !isTournament;
			}
		}
		
		public string RoomDisplayName
		{
			get 
			{
				if(IsRoomUnlocked)
				{
					return _currentRoom.DisplayName;
				}
				else 
				{
					// A locked room shows the formatted locked string instead of its own name.
					return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey(kRoomLockedKey, _currentRoom.MinLevel);
				}
			}
		}
		
		public string CharacterImageName 
		{
			get 
			{
				return _currentRoom.CharacterImageName; 
			}
		}
		
		/// <summary>
		/// Progress within the current level divided by the progress that level needs, clamped to
		/// 0..1: 30 of 120 gives 0.25, and 150 of 120 clamps to 1.
		/// </summary>
		public float MasterySliderRatio
		{
			get 
			{
				var playerMasteryForRoom = _currentRoomDataSource.RoomMasteryManager.GetProgressInCurrentMasteryLevel(_currentRoom.RoomId);
				var playerMasteryNeededForNextLevelInRoom = _currentRoomDataSource.RoomMasteryManager.GetProgressNeededForNextMasteryLevel(_currentRoom.RoomId);
				
				// Quick early out - room is maxed
				if(playerMasteryNeededForNextLevelInRoom == 0)
				{
					return 1.0f;
				}
				
				var masteryRatio = (float)playerMasteryForRoom / playerMasteryNeededForNextLevelInRoom;
				return Mathf.Clamp(masteryRatio, 0.0f, 1.0f);
			}
		}
		
		public string CollectiblesProgressText 
		{
			get 
			{
				var collectibleManager = CollectibleManagerFactory.GetManager();
				var numEarned = collectibleManager.GetNumCollectiblesEarned(_currentRoom.RoomId);
				return GameContextModel<AppStringsMessage, AppStrings>.Instance.StringForKey("COLLECTIBLES_DIALOG:COLLECTIBLE_PROGRESS", numEarned, GameContextModel<AppConstantsMessage, AppConstants>.Instance.MaxCollectiblesPerRoom);
			}
		}

		public bool ShouldShowTutorialArrow
		{
			get
			{
				// The arrow shows only when the room is unlocked, the FTUE has completed or ended
				// this session, and the player has not yet played a card.
				return IsRoomUnlocked && (TutorialManager.Instance.IsTutorialComplete(GameContextModel<AppConstantsMessage, AppConstants>.Instance.FTUETutorialId) || ftueFinishedThisSession) && GameContextModel<BingoUserAchievementsMessage, BingoUserAchievements>.Instance.CardsPlayed < 1;
			}
		}

		#endregion
		
		private bool IsRoomUnlocked
		{
			get 
			{
				return GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level >= _currentRoom.MinLevel;
			}
		}
		
		/// <summary>
		/// Reads the world's tournament flag; this decides whether the tournament overlay is
		/// presented.
		/// </summary>
		private bool IsTournament
		{
			get 
			{
				return GameContextModel<WorldListMessage, WorldManager>.Instance.LoadById(_currentRoom.WorldId).IsTournament;
            }
        }
		
		private void HandleCurrentRoomChanged(IRoom room)
		{
			_currentRoom = room;
			
			// true animates the slider from its current value to the new room's ratio.
			ConfigureViews(true);
			AudioController.Instance.PlaySFX(kChangeRoomAudioString, 1.0f, 0.0f);
		}
		
		private void HandleTutorialComplete(int tutorialId)
		{
			if(tutorialId == GameContextModel<AppConstantsMessage, AppConstants>.Instance.FTUETutorialId)
			{
				HandleTutorialFinished();
			}
		}
		
		private void HandleTutorialFinished()
		{
			ftueFinishedThisSession = true;
			
			// Reconfigures without animation so the tutorial arrow picks up the new flag.
			ConfigureViews(false);
			
			TutorialManager.TutorialComplete -= HandleTutorialComplete;
			FTUE.OnCancelTutorial -= HandleTutorialFinished;
		}
		
		/// <summary>
		/// Passes this controller as both delegate and data source, so the view reads every value
		/// back from the properties above.
		/// </summary>
		private void ConfigureViews(bool shouldAnimate)
		{
			if(_view != null)
			{
				var config = new LobbyRoomViewConfig {
					viewDelegate = this,
					viewDataSource = this,
					animateMasterySlider = shouldAnimate
				};
					
				_view.Configure(config);
			}
			
			PresentTournamentLobbyViewIfNeccesary();
		}
		
		private void PresentTournamentLobbyViewIfNeccesary()
		{
			// Any pending presentation is stopped first, so quick room changes present only for
			// the latest room.
			if(_presentTournamentHubHelper != null)
			{
				_presentTournamentHubHelper.Stop();
				_presentTournamentHubHelper = null;
			}
			
			if(IsTournament)
			{
				_presentTournamentHubHelper = CoroutineHelper.StartCoroutine(PresentTournamentLobbyViewCoroutine());
			}
			else if(_tournamentLobbyViewDisposable != null)
			{
				_tournamentLobbyViewDisposable.Dispose();
				_tournamentLobbyViewDisposable = null;
			}
		}
		
		private IEnumerator PresentTournamentLobbyViewCoroutine()
		{
			// Waits a frame before presenting. Any earlier overlay is replaced; it is removed
			// elsewhere when the new room is not a tournament.
			yield return CoroutineHelper.WaitForEndOfFrame;
			
			if(_tournamentLobbyViewDisposable != null)
			{
				_tournamentLobbyViewDisposable.Dispose();
			}
			
			var tournamentManager = TournamentManagerFactory.GetManager();
			// _currentRoom is read when the coroutine resumes, so it reflects the room current
			// after the frame wait.
			_tournamentLobbyViewDisposable = tournamentManager.PresentTournamentLobbyView(_currentRoom.RoomId);
		}
	}
}
