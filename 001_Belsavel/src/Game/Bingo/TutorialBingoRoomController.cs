/*
 * Drives the tutorial's single-card bingo room from card selection through game start to teardown.
 * The constructor keeps a parent transform and two caller callbacks. SetCurrentRoomId then loads
 * the room, builds the power-up controller, attaches the card-select, win-pattern and scratcher
 * subviews to the HUD, presents the HUD and starts the room music. When card selection finishes
 * loading, the background is prepared and the first callback fires; tapping card 1 fires the
 * second and leaves card selection. HandleGameDataReceived sets up and starts the game, and Reset
 * or OnDestroy disposes the game, background, power-ups and HUD pieces.
 */
using Belsavel.Game;
using Belsavel.Game.PowerUps;
using System;
using Belsavel.Core;
using Belsavel.Audio;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Acts as its own card-cap schedule and win-pattern data source, so the card-select and
	/// win-pattern controllers it creates read caps and patterns back from this object.
	/// </summary>
	[RequireComponent(typeof(Animator))]
	public class TutorialBingoRoomController : ICardCapSchedule, IWinPatternCycleViewControllerDataSource, IBingoRoomController, Belsavel.UI.IViewEventSubscriber, Belsavel.UI.IViewShowBeginSubscriber
	{

		#region Constants

		public const int kBingoGameWonPriority = 10;
		public const int kBingoGameLostPriority = 1;

		/// <summary>
		/// These names are handed out through the win-pattern data-source properties further down.
		/// </summary>
		private const string kWinPatternCycleViewPrefabName = "BingoWinPatternsSmallView";
		private const string kWinPatternCycleViewContainerName = "WinPatternsCanvas";
		private const string kWinPatternGridPrefabName = "BingoWinPatternsSmallGridView";
		private const string kWinPatternHighlightedTilePrefabName = "BingoWinPatternsSmallHighLightView";

		#endregion // Constants

		#region Member Variables

		[SerializeField]
		private IRoom _room = NullRoom.Instance;

		[SerializeField]
		private GameBackground _gameBackground;

		[SerializeField]
		private BingoGame _bingoGame = new BingoGame();

		private Animator _animator;
		private PowerUpController _powerUpController;

		private GameHUDViewController _hudViewController;
		/// <summary>
		/// Replaced by the bingo game itself once HandleGameDataReceived has set the game up.
		/// </summary>
		private IGameHUDSubviewControllerDataProvider _gameHUDSubviewControllerDataProvider = new NullGameHUDSubviewControllerDataProvider();

		private AnimatedCardCollectionViewController _tempCardCollectionViewController;
		private Transform _parentTransform;
		/// <summary>
		/// The first callback fires when card selection has finished loading, the second when the
		/// player taps card 1.
		/// </summary>
		private System.Action _handleCardSelectionFinishedLoading;
		private System.Action _handleCardSelectionComplete;

		#endregion // Member Variables

		#region Events

		/// <summary>
		/// The empty delegate lets the event be raised without a null check.
		/// </summary>
		public static event Action<IRoom> RoomEntered = delegate {};

		#endregion // Events

		#region Properties

		public IBingoGame BingoGame { get { return _bingoGame; } }
		public IGameHUDSubviewControllerDataProvider GameHudSubviewControllerDataProvider { get { return _gameHUDSubviewControllerDataProvider; } }
		public GameHUDViewController BingoGameHUD { get { return _hudViewController; } }
		public PowerUpController PowerUpController { get { return _powerUpController; } }
		public Tournament.TournamentId TournamentId {
			get {
				//tutorial does not count against tournament
				return default(Tournament.TournamentId);
			}
		}

		#endregion // Properties

		#region ICardCapSchedule
		/// <summary>
		/// Every level gets a cap of one card, which matches TapCard acting only on card 1.
		/// </summary>
		public int GetCardCap (int level)
		{
			return 1;
		}
		#endregion // ICardCapSchedule

		#region UnityEngine.MonoBehaviour

		/// <summary>
		/// The HUD controller is built here with this object passed in, so it exists before
		/// SetCurrentRoomId attaches subviews to it.
		/// </summary>
		public TutorialBingoRoomController(Transform parent, System.Action handleCardSelectionFinishedLoading, System.Action handleCardSelectionComplete)
		{
			_hudViewController = new GameHUDViewController(this);

			_parentTransform = parent;
			_handleCardSelectionFinishedLoading = handleCardSelectionFinishedLoading;
			_handleCardSelectionComplete = handleCardSelectionComplete;
		}

		/// <summary>
		/// The HUD is dismissed and the field nulled first, so the Reset that follows skips its own
		/// Dismiss and DisposePreGameSubviewControllers branch.
		/// </summary>
		void OnDestroy()
		{
			if (_hudViewController != null)
			{
				_hudViewController.Dismiss();
				_hudViewController = null;
			}

			// Clean all long term objects in scene
			Reset();
		}

		#endregion

		#region Room Controller Interaction

		/// <summary>
		/// Ignored because TournamentId always returns the default id.
		/// </summary>
		public void SetTournamentId(Tournament.TournamentId tournamentId) {
			//do nothing
		}

		/// <summary>
		/// Must run before HandleGameDataReceived, which needs the room loaded here and the
		/// power-up controller built here.
		/// </summary>
		public void SetCurrentRoomId(int roomId)
		{
			_room = RoomList.Instance.LoadById(roomId);

			// The power-up controller must exist before the config below reads its meter
			// presenter.
			SetupPowerUpController();

			// Card select reports taps to TapCard and load completion to
			// HandleCardSelectDoneLoading, and it reads its card cap from this object.
			CardSelectViewController cardSelectionController = new CardSelectViewController (_room, this, TapCard, HandleCardSelectDoneLoading, null);
			WinPatternCycleViewController winPatternController = new WinPatternCycleViewController (this);
			ScratcherHUDViewController scratcherController = new ScratcherHUDViewController ();
			// The win-pattern and scratcher controllers each fill two config slots, as presenter
			// and as configurable.
			_hudViewController.AttachPreGameSubviewControllers (new GameHUDPreGameSubviewControllersConfig ()
			{
				powerUpMeterViewPresenter = _powerUpController.PowerUpMeterViewPresenter,
				cardSelectViewPresenter = cardSelectionController,
				winPatternCycleViewPresenter = winPatternController,
				winPatternCycleViewConfigurable = winPatternController,
				scratcherHUDViewPresenter = scratcherController,
				scratcherHUDViewConfigurable = scratcherController
			});
			_hudViewController.SetRoom (_room, inTournament: false);

			GameHUDViewController.Present (_hudViewController);

			AudioController.Instance.PlayBGMusic(_room.BackgroundMusic);
		}

		/// <summary>
		/// Must be called before SetCurrentRoomId so the background exists when card-select loading
		/// calls PrepareBackground.
		/// </summary>
		public void CreateRoomBackground(string background)
		{
			_gameBackground = new GameBackground(background);
		}

		#endregion // Room Controller Interaction

		#region Private Methods

		private void SetupPowerUpController()
		{
			// The meter gets a fixed three-value array. The tutorial queue offers 42 uses of one
			// power-up, and the cooldown locks after its first use.
			PowerUpControllerConfig powerUpConfig = new PowerUpControllerConfig(new PowerUpMeter(new int[] { 336000, 896000, 896000 }),
			                                                                    new TutorialPowerUpQueue(),
			                                                                    new TutorialPowerUpCooldown());
			_powerUpController = new PowerUpController (powerUpConfig);
		}

		#endregion // Private Methods

		#region IViewShowBeginSubscriber
		public void OnViewShowBegin(GameObject view)
		{
			// Every view-show notification moves the HUD back to card selection.
			_hudViewController.GoToCardSelection();
		}
		#endregion // IViewShowBeginSubscriber

		#region Game Management

		/// <summary>
		/// Disposes the game, background, power-ups, HUD and pre-game subviews, then switches the music
		/// back to the lobby track.
		/// </summary>
		public void Reset()
		{
			_bingoGame.Dispose();
			
			_gameBackground.Dispose();
			// These null checks let Reset run before SetCurrentRoomId has built the power-up
			// controller, and after OnDestroy has nulled the HUD.
			if (_powerUpController != null) {
				_powerUpController.Dispose ();
			}
			if (_hudViewController != null) {
				// Leaving the room hides its HUD (nothing destroys this room to do it in OnDestroy).
				_hudViewController.Dismiss ();
				_hudViewController.DisposePreGameSubviewControllers ();
			}

			AudioController.Instance.PlayBGMusic("lobby_background");
		}

		#endregion // Game Management

		#region IWinPatternCycleViewControllerDataSource

		/// <summary>
		/// Patterns are looked up as standard bingo whatever the room's game type.
		/// </summary>
		public int[] TileIndicesForWinPatternId(int winPatternId)
		{
			return WinPatternList.Instance.LoadById(winPatternId, WinPatternType.StandardBingo).TileIndices;
		}

		/// <summary>
		/// Queries go to whichever room is loaded, which is NullRoom.Instance before
		/// SetCurrentRoomId.
		/// </summary>
		public int[] WinPatternForGroup(int groupID)
		{
			return _room.WinPatternForGroup(groupID);
		}

		public int WinPatternGroupCount
		{
			get { return _room.WinPatternGroupCount; }
		}

		public string ViewPrefabName
		{
			get { return kWinPatternCycleViewPrefabName; }
		}

		public string WinPatternContainerName
		{
			get { return kWinPatternCycleViewContainerName; }
		}

		public string GridPrefabName
		{
			get { return kWinPatternGridPrefabName; }
		}

		public string HighlightedTilePrefabName
		{
			get { return kWinPatternHighlightedTilePrefabName; }
		}

		#endregion
		
		#region Private Methods

		/// <summary>
		/// Taps on any card number other than 1 are ignored. The selection-complete callback fires
		/// before the HUD leaves card selection.
		/// </summary>
		private void TapCard(int number, int energyBetPerCard)
		{
			if(number != 1) return;

			_handleCardSelectionComplete();
			_hudViewController.LeaveCardSelection();
		}

		/// <summary>
		/// Disposes the same game that BingoGame exposes; TutorialActionEnterPostGame calls this
		/// only after reading the game's result and room.
		/// </summary>
		public void HandleGameEnded()
		{
			BingoGame.Dispose();
		}

		private void HandleCardSelectDoneLoading()
		{
			// The background is prepared before the finished-loading callback fires; the null
			// check covers a room whose background was never created.
			if(_gameBackground != null) _gameBackground.PrepareBackground();
			_handleCardSelectionFinishedLoading();
		}
		
		public void HandleGameDataReceived(GameData gameData)
		{
			// The room's game type supplies the ball image names, balls per release and seconds
			// per release for the tutorial ball caller.
			GameType gameType = _room.GetGameType();
			BallTrainModel tempBallTrain = new BallTrainModel(gameData.BallTrain, gameType.BallImageNames);
			IBallCallerController tempBallCallerController = new TutorialBallCallerController(gameType.BallsPerRelease, gameType.SecondsPerRelease, tempBallTrain);
			
			_bingoGame.Setup(_room, 
			                 _powerUpController, 
			                 gameData, 
			                 0,
			                 0,
			                 _parentTransform, 
			                 tempBallTrain, 
			                 tempBallCallerController);
			// From here on the HUD subviews read their data from the game.
			_gameHUDSubviewControllerDataProvider = _bingoGame;

			_bingoGame.StartGame();
		}
		
		#endregion // Private Methods
	}
}
