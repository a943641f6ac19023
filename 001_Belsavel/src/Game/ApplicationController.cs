using System;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Game.Lobby;
using Belsavel.Game.WorldMap;
using UnityEngine;

namespace Belsavel.Game
{
	/// <summary>
	/// The app's state flow: sits on the object whose Animator carries the app states (loading,
	/// world map, lobby, bingo room), keeps the current world and room, creates the lobby and world
	/// map controllers as their states are loaded, and hands every controller to the states
	/// (IApplicationState). Navigation sets the animator trigger of the state to go to. Its progress
	/// completes once the first screen (lobby or world map) is loaded.
	/// </summary>
	public class ApplicationController : MonoBehaviour, IApplicationController, IProgressNotifier
	{
		public const string kGoToLobbyTrigger = "GoToLobby";
		public const string kGoToWorldMapTrigger = "GoToWorldMap";
		public const string kGoToBingoRoomTrigger = "GoToBingoRoom";
		public const string kLobbyLoadedTrigger = "LobbyLoaded";
		public const string kWorldMapLoadedTrigger = "WorldMapLoaded";
		public const string kRoomLoadedTrigger = "RoomLoaded";

		public static ApplicationController Instance { get; private set; }

		[SerializeField]
		private Animator _animator;

		private IBingoRoomController _bingoRoomController;
		private LobbyController _lobbyController;
		private WorldMapController _worldMapController;
		private int _currentWorldId;
		private int _currentRoomId;
		private bool _isInWorldMap;
		private bool _isInRoom;
		private float _progress;
		private IDisposable _questPopups;

		public event Action<IProgressNotifier> ProgressUpdatedEvent;
		public event Action<IProgressNotifier> ProgressCompleteEvent;

		/// <summary>
		/// Also sets up the app's Facebook handling, its display values (experience, power-ups,
		/// currencies) and the quest popups, which nothing else starts; the game context is loaded
		/// by then.
		/// </summary>
		protected virtual void Awake()
		{
			Instance = this;
			AppFacebookHandler.Instance.Initialize();
			AppDisplayValueRegistry.Initialize();
			QuestUIManager.Instance.PreInitialzeSetup();
			if (_animator == null)
			{
				_animator = GetComponent<Animator>();
			}
			if (_bingoRoomController == null)
			{
				_bingoRoomController = GetComponentInChildren<IBingoRoomController>();
			}
		}

		protected virtual void Start()
		{
			UpdateApplicationStates();
			_questPopups = QuestUIManager.Instance.Initialize();
		}

		protected virtual void OnDestroy()
		{
			if (_questPopups != null)
			{
				_questPopups.Dispose();
			}
			if (Instance == this)
			{
				Instance = null;
			}
		}

		#region IProgressNotifier

		public float Progress
		{
			get { return _progress; }
		}

		public bool IsProgressComplete()
		{
			return _progress >= 1f;
		}

		private void CompleteProgress()
		{
			if (IsProgressComplete())
			{
				return;
			}
			_progress = 1f;
			if (ProgressUpdatedEvent != null)
			{
				ProgressUpdatedEvent(this);
			}
			if (ProgressCompleteEvent != null)
			{
				ProgressCompleteEvent(this);
			}
		}

		#endregion

		#region State

		public int GetCurrentRoomId()
		{
			return _currentRoomId;
		}

		public int GetCurrentWorldId()
		{
			return _currentWorldId;
		}

		public bool IsInWorldMap
		{
			get { return _isInWorldMap; }
		}

		public bool IsInRoom
		{
			get { return _isInRoom; }
		}

		public Transform ApplicationTransform
		{
			get { return transform; }
		}

		public IBingoRoomController BingoRoomController
		{
			get { return _bingoRoomController; }
			set
			{
				_bingoRoomController = value;
				UpdateApplicationStates();
			}
		}

		public LobbyController LobbyController
		{
			get { return _lobbyController; }
		}

		/// <summary>
		/// The world map comes first once more than one world is open at the player's level;
		/// with a single world the player goes straight to its lobby.
		/// </summary>
		public InitialApplicationState GetInitialApplicationState()
		{
			int level = GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level;
			if (GameContextModel<WorldListMessage, WorldManager>.Instance.HasMultipleWorldsUnlockedAtLevel(level))
			{
				return InitialApplicationState.WorldMap;
			}
			return InitialApplicationState.Lobby;
		}

		/// <summary>
		/// Puts the room beneath the app back as the room controller, in place of one set in its
		/// stead (the tutorial's room, which its post game resets first).
		/// </summary>
		public void ResetBingoRoomController()
		{
			BingoRoomController = GetComponentInChildren<IBingoRoomController>();
		}

		#endregion

		#region Navigation

		/// <summary>
		/// Goes to the lobby of the current world, or of the default world before any was chosen.
		/// </summary>
		public void GoToLobby()
		{
			if (_currentWorldId == 0)
			{
				GoToLobby(GameContextModel<AppConstantsMessage, AppConstants>.Instance.DefaultWorldId);
				return;
			}
			GoToLobby(_currentWorldId, _currentRoomId);
		}

		/// <summary>
		/// Focuses the furthest room the player has unlocked in the world.
		/// </summary>
		public void GoToLobby(int worldId)
		{
			IRoom room = GameContextModel<RoomListMessage, RoomList>.Instance.GetFurthestUnlockedRoomInWorld(worldId);
			GoToLobby(worldId, room != null ? room.RoomId : 0);
		}

		public void GoToLobby(int worldId, int roomId)
		{
			_currentWorldId = worldId;
			_currentRoomId = roomId;
			SetTrigger(kGoToLobbyTrigger);
		}

		public void GoToBingoRoom(int roomId)
		{
			_currentRoomId = roomId;
			IRoom room = GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(roomId);
			if (room.IsValid())
			{
				_currentWorldId = room.WorldId;
			}
			SetTrigger(kGoToBingoRoomTrigger);
		}

		/// <summary>
		/// The world map controller is made here, so the loading state can preload its background.
		/// </summary>
		public void GoToWorldMap()
		{
			if (_worldMapController == null)
			{
				_worldMapController = new WorldMapController();
				UpdateApplicationStates();
			}
			SetTrigger(kGoToWorldMapTrigger);
		}

		/// <summary>
		/// Called by the loading state once the screen is covered. The states still hold the world
		/// map controller, which the loading state disposes on exit; this controller lets go of it.
		/// </summary>
		public void GoToLoadedLobby()
		{
			// A lobby left for another lobby was not disposed by a loading state.
			if (_lobbyController != null)
			{
				_lobbyController.Dispose();
			}
			_lobbyController = new LobbyController();
			UpdateApplicationStates();
			_worldMapController = null;
			_isInWorldMap = false;
			_isInRoom = false;
			SetTrigger(kLobbyLoadedTrigger);
			CompleteProgress();
		}

		public void GoToLoadedWorldMap()
		{
			if (_worldMapController == null)
			{
				_worldMapController = new WorldMapController();
			}
			UpdateApplicationStates();
			_lobbyController = null;
			_isInWorldMap = true;
			_isInRoom = false;
			SetTrigger(kWorldMapLoadedTrigger);
			CompleteProgress();
		}

		/// <summary>
		/// The loading state has disposed the lobby and world map by now.
		/// </summary>
		public void GoToLoadedRoom()
		{
			_lobbyController = null;
			_worldMapController = null;
			UpdateApplicationStates();
			_isInWorldMap = false;
			_isInRoom = true;
			SetTrigger(kRoomLoadedTrigger);
		}

		#endregion

		private void SetTrigger(string trigger)
		{
			if (_animator != null)
			{
				_animator.SetTrigger(trigger);
			}
		}

		/// <summary>
		/// Hands this controller and the current lobby, world map and room controllers to every
		/// state of the app animator.
		/// </summary>
		private void UpdateApplicationStates()
		{
			if (_animator == null)
			{
				return;
			}
			foreach (AppStateMachineBehaviour behaviour in _animator.GetBehaviours<AppStateMachineBehaviour>())
			{
				var state = behaviour as IApplicationState;
				if (state == null)
				{
					continue;
				}
				state.ApplicationController = this;
				state.LobbyController = _lobbyController;
				state.WorldMapController = _worldMapController;
				state.BingoRoomController = _bingoRoomController;
			}
		}
	}
}
