/*
 * Runs one bingo room on a GameObject whose Animator state machine drives the flow.
 * SetCurrentRoomId loads the room and builds the background, power-up controller and pre-game HUD,
 * starts music and raises RoomEntered. It then makes this controller the data source and delegate
 * of every IBingoRoomState behaviour and seeds the animator parameters. A chosen card count passes
 * an affordability check and is written into animator parameters. States call back into
 * HandleGameDataReceived, PrepareTemporaryCards and HandleGameEnded, and Reset tears everything
 * down. Awake must run first, because it creates the HUD and caches the Animator.
 */
using System;
using UnityEngine;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.CurrencyShop;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.Game.PowerUps;
using Belsavel.S8Log;
using Belsavel.UI;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Awake fetches the Animator with GetRequiredComponent, and this attribute makes sure the
	/// GameObject has one.
	/// </summary>
	[RequireComponent(typeof(Animator))]
	public class BingoRoomController : MonoBehaviour, IWinPatternCycleViewControllerDataSource, IBingoRoomController, IBingoRoomStateDataSource, IBingoRoomStateDelegate
	{
		[SerializeField]
		private GameBackground _gameBackground;
		private Animator _animator;
		private PowerUpController _powerUpController;
		[SerializeField]
		private IRoom _room = NullRoom.Instance;
		[SerializeField]
		private IBingoGame _bingoGame = NullBingoGame.Instance;
		private IGameHUDSubviewControllerDataProvider _gameHUDSubviewControllerDataProvider = new NullGameHUDSubviewControllerDataProvider();

		private GameHUDViewController _hudViewController;

		/// <summary>
		/// Holds the card view made by PrepareTemporaryCards until RemoveTemporaryCards or Reset
		/// disposes it.
		/// </summary>
		private AnimatedCardCollectionViewController _tempCardCollectionViewController;
		/// <summary>
		/// Kept so that Reset can dismiss an open flash-tournament confirmation.
		/// </summary>
		private MessageViewController _presentedMessage;
		string _bingoTransitionName;

		/// <summary>
		/// Touches _animator, so it needs Awake to have run; an invalid id makes IsTournament
		/// false. SetupHUDViewController reads IsTournament when it builds the HUD, so set the id
		/// before SetCurrentRoomId.
		/// </summary>
		public void SetTournamentId (TournamentId tournamentId)
		{
			TournamentId = tournamentId;
			_animator.SetBool(kIsTournamentBoolParameter, IsTournament);
		}
		
		private const string kWinPatternCycleViewPrefabName = "BingoWinPatternsSmallView";
		private const string kWinPatternCycleViewContainerName = "WinPatternsCanvas";
		private const string kWinPatternGridPrefabName = "BingoWinPatternsSmallGridView";
		private const string kWinPatternHighlightedTilePrefabName = "BingoWinPatternsSmallHighLightView";
		private const string kCardSelectViewName = "ChooseCardsOverlayView";

		public const string kRoomIsActiveTrigger = "RoomIsActive";
		public const string kRoomIsInactiveTrigger = "RoomIsInactive";
		public const string kExtraBallsMinLevelMet = "ExtraBallsMinLevelMet";
		public const string kNoMoreExtraBallsTrigger = "NoMoreExtraBalls";
		public const string kBingoedAllCardsTrigger = "BingoedAllCards";
		public const string kNoBingosLeftTrigger = "NoBingosLeft";
		public const string kRanOutOfBallsToCallTrigger = "RanOutOfBallsToCall";
		public const string kBoughtBallsTrigger = "BoughtBalls";
		public const string kDidNotBuyBallsTrigger = "DidNotBuyBalls";
		public const string kNoMoreBingosFinishedTrigger = "NoMoreBingosFinished";
		public const string kExtraBallsEntranceFinishedTrigger = "ExtraBallsEntranceFinished";
		public const string kPostGameViewDelayFinished = "PostGameViewDelayFinished";
		public const string kCardCountParameter = "CardCount";
		public const string kEnergyBetPerCardParameter = "EnergyBetPerCard";
		public const string kCanAutoDaubBoolParameter = "CanAutoDaub";
		public const string kAutoDaubCardCountParameter = "AutoDaubCount";
		public const string kBackTriggerParameter = "Back";
		public const string kCountdownCompleteTrigger = "CountdownComplete";
		public const string kIsTournamentBoolParameter = "IsTournament";
		
		public const int kBingoGameWonPriority = 10;
		public const int kBingoGameLostPriority = 1;

		/// <summary>
		/// GameModeIntroTutorialId passes the room and the game type's own tutorial id through
		/// these hooks and returns their result.
		/// </summary>
		public static HookList<IRoom, int> IntroTutorialIdHooks = new HookList<IRoom, int>();

		/// <summary>
		/// Each event starts with an empty delegate, so it can be raised without a null check.
		/// </summary>
		public static event Action GameCreated = delegate { };
		public static event Action<IRoom> RoomEntered = delegate { };
		public static event Action<IRoom> RoomExit = delegate { };


		public int GameModeIntroTutorialId
		{
			get
			{
				GameType type = _room.GetGameType();
				int normalModeIntroTutorial = type.GameTypeIntroTutorialId;
				return IntroTutorialIdHooks.Apply(_room, normalModeIntroTutorial);
			}
		}

		/// <summary>
		/// Returns 0 outside tournaments; otherwise it reloads the tournament data on every read.
		/// </summary>
		public int TournamentModeIntroTutorialId
		{
			get
			{
				if(!IsTournament)
				{
					return 0;
				}
				
				var tournamentManager = TournamentManagerFactory.GetManager();
				var tournamentData = tournamentManager.LoadTournamentDataById(TournamentId);
				return tournamentData.TutorialId;
			}
		}

		public IRoom Room
		{
			get { return _room; }
		}

		public IBingoGame BingoGame
		{
			get { return _bingoGame; }
		}
		
		public IGameHUDSubviewControllerDataProvider GameHudSubviewControllerDataProvider
		{
			get { return _gameHUDSubviewControllerDataProvider; }
		}
		
		public GameHUDViewController BingoGameHUD
		{
			get { return _hudViewController; }
		}
		
		public PowerUpController PowerUpController
		{
			get { return _powerUpController; }
		}

		public string BingoTransitionName
		{
			get { return _bingoTransitionName; }
		}
		
		public bool IsTournament
		{
			get { return TournamentId.IsValid; }
		}

		public bool IsFlashTournament
		{
			get { return TournamentId.IsFlashTournament; }
		}

		public TournamentId TournamentId { get; private set; }
		
		private void Awake()
		{
			// The HUD exists from Awake onward, but it is configured and presented only in
			// SetCurrentRoomId.
			_hudViewController = new GameHUDViewController(null);
			_animator = gameObject.GetRequiredComponent<Animator>();
		}
		
		/// <summary>
		/// Because the HUD is dismissed and nulled before Reset, Reset's own HUD branch is skipped
		/// here.
		/// </summary>
		private void OnDestroy()
		{
			if (_hudViewController != null)
			{
				_hudViewController.Dismiss();
				_hudViewController = null;
			}
			
			Reset();
		}

		/// <summary>
		/// Called when the game view controller gets loaded and a game arrives.
		/// </summary>
		/// <param name="roomId">Room identifier.</param>
		public void SetCurrentRoomId(int roomId)
		{
			_room = GameContextModel<RoomListMessage, RoomList>.Instance.LoadById(roomId);

			// A background assigned in the inspector wins; the room's background is built only
			// when none is set.
			if (_gameBackground == null)
			{
				CreateRoomBackground(_room.Background);
			}

			// Must come before SetupHUDViewController, which reads the controller's
			// PowerUpMeterViewPresenter.
			SetupPowerUpController();
			SetupHUDViewController();
            GameHUDViewController.Present(_hudViewController);

			Singleton<AudioController>.Instance.PlayBGMusic(_room.BackgroundMusic, true, true);

			RoomEntered(_room);
			
			// Wiring the states comes last, so they see a fully configured room and HUD.
			SetupStateMachine();
		}
		
		private void SetupHUDViewController()
		{
			var cardSelectViewController = new CardSelectViewController(_room, 
			                                                            GameContextModel<CardCapScheduleMessage, CardCapSchedule>.Instance,
			                                                            HandleCardCountSelected,
			                                                            HandleCardSelectDoneLoading,
			                                                            ShouldShowTournamentWinPatternInfo,
																		IsTournament,
																		GoBackToTournamentHub);
			// Stays null in tournaments, so the HUD config then has no scratcher presenter.
			ScratcherHUDViewController scratcherViewController = null;
			
			if(!IsTournament)
			{
				scratcherViewController = new ScratcherHUDViewController();
			}

			var subviewControllers = new GameHUDPreGameSubviewControllersConfig
			{
				powerUpMeterViewPresenter = _powerUpController.PowerUpMeterViewPresenter,
				cardSelectViewPresenter = cardSelectViewController,
				
				scratcherHUDViewPresenter = scratcherViewController,
				scratcherHUDViewConfigurable = scratcherViewController,
			};
			GameType gameType = _room.GetGameType();
			
			// The win-pattern cycle view uses this controller as its data source, through the
			// members at the end of the class.
			if (gameType.ShowWinPattern)
			{
				var winPatternViewController = new WinPatternCycleViewController(this);
				subviewControllers.winPatternCycleViewConfigurable = winPatternViewController;
				subviewControllers.winPatternCycleViewPresenter = winPatternViewController;
			}
			
			if (gameType.CanBetEnergy)
			{
				subviewControllers.highStakesInfoHUDViewPresenter = new HighStakesInfoHUDViewController(_room);
			}
			
			_hudViewController.AttachPreGameSubviewControllers(subviewControllers);
			
			_hudViewController.SetRoom(_room, IsTournament);

			// Lets the HUD prepare the background on the tournament pre-game path as well as after
			// card selection.
			_hudViewController.SetTournamentPregameCallback(PrepareBackground);
		}

		private void SetupPowerUpController()
		{
			var room = _room.GetGameType();
			var powerUpQueue = new PowerUpQueue(PowerUpManager.Instance);
			var powerUpMeter = new PowerUpMeter();
			var cooldownView = new PowerUpCooldown();
			var instantPurchaseEnabled = room.InstantPowerUpPurchaseEnabled;
			var powerUpControllerConfig = new PowerUpControllerConfig(
				powerUpMeter, 
				powerUpQueue, 
				cooldownView, 
				instantPurchaseEnabled, 
				room.DisabledPowerUps);
			_powerUpController = new PowerUpController(powerUpControllerConfig);
		}

		private void SetupStateMachine()
		{
			var animator = GetComponent<Animator>();
			var stateBehaviours = animator.GetBehaviours<StateMachineBehaviour>();

			foreach (StateMachineBehaviour behaviour in stateBehaviours)
			{
				// Behaviours that are not bingo room states are left untouched.
				var bingoRoomState = behaviour as IBingoRoomState;
				if (bingoRoomState == null)
				{
					continue;
				}

				bingoRoomState.DataSource = this;
				bingoRoomState.Delegate = this;
			}
			SetupAnimatorParameters(animator);
		}

		private void SetupAnimatorParameters(Animator animator)
		{
			// Seeds the parameters with no cards, no bet and no auto-daub until card selection
			// writes real values.
			animator.SetTrigger(kRoomIsActiveTrigger);
			animator.SetInteger(kCardCountParameter, 0);
			animator.SetInteger(kEnergyBetPerCardParameter, 0);
			animator.SetBool(kCanAutoDaubBoolParameter, false);
			animator.SetBool(kIsTournamentBoolParameter, IsTournament);
			animator.LateInitialize();
		}

		public void Reset()
		{
			// Teardown disposes the game, background and power-ups, hides the HUD, removes
			// temporary cards, flips the animator to inactive, closes any message and finally
			// raises RoomExit.
			ChangeEventController.Instance.cantSendOnTimer = false;


            _bingoGame.Dispose();

			if (_gameBackground != null)
			{
				_gameBackground.Dispose();
				_gameBackground = null;
			}

			if (_animator != null)
			{
				// -1 marks "no auto-daub count"; HandleGameDataReceived clamps it, so -1 reads
				// back as 0.
				_animator.SetInteger(kAutoDaubCardCountParameter, -1);
			}

			if (_powerUpController != null)
			{
				_powerUpController.Dispose();
				_powerUpController = null;
			}

			if (_hudViewController != null)
			{
				// Leaving the room hides its HUD, whose dismissal lets go of the game's subviews
				// (ball train, bingos left, win patterns) and closes its dialogs.
				_hudViewController.Dismiss();
				_hudViewController.DisposePreGameSubviewControllers();
			}

			RemoveTemporaryCards();

			if (_animator != null)
			{
				_animator.SetTrigger(kRoomIsInactiveTrigger);
			}

			if (_presentedMessage != null)
			{
				_presentedMessage.Dismiss();
				_presentedMessage = null;
			}

			RoomExit(Room);
		}

		/// <summary>
		/// Tournament data is loaded even outside tournaments. Only a flash tournament whose
		/// remaining time is at or below AlmostExpiredBeforeGameTime gets a confirmation, and
		/// Continue then runs the countdown. For example, 45 remaining against a threshold of 60
		/// shows the dialog, while 90 against 60 goes straight on.
		/// </summary>
		private void HandleCardCountSelected(int cardCount, int energyBetPerCard)
		{
			var tournamentManager = TournamentManagerFactory.GetManager();
			var tournamentData = tournamentManager.LoadTournamentDataById(TournamentId);

			if (TournamentId.IsFlashTournament && tournamentData.GetTimeRemaining(TimeUtils.Now) <= tournamentData.AlmostExpiredBeforeGameTime)
			{
				_presentedMessage = new MessageViewController(
					AppSharedStrings.GameExitConfirmDialogHeader,
					AppSharedStrings.FlashTournamentAlmostExpiredBeforeGameDescription,
					"MessageTwoActionsDialog",
					AppSharedStrings.GeneralTextContinue,
					AppSharedStrings.GameExitConfirmNegativeButton,
					() => TriggerCountdownState(cardCount, energyBetPerCard));
				_presentedMessage.Present(ViewPresentation.Immediate);
			}
			else
			{
				TriggerCountdownState(cardCount, energyBetPerCard);
			}
		}

		/// <summary>
		/// Prices the cards from count and bet. If the player can't afford them, it logs a failed
		/// purchase, opens the store for the cost's single currency and leaves the animator
		/// parameters unchanged.
		/// </summary>
		private void TriggerCountdownState(int cardCount, int energyBetPerCard)
		{
			var cardCost  = Room.GetCardCostForCardCount(cardCount, energyBetPerCard);
			var canAffordCards = CurrencyManagerFactory.GetCurrencyManager().CheckIfUserCanAffordAll(cardCost);
			if (!canAffordCards)
			{
				S8LogIAPTracker.TrackPurchase(kCardSelectViewName, cardCost, false, 0);
				int currencyId = cardCost.GetSingularCurrencyAmount().CurrencyId;
				OpenCurrencyStoreDialog(currencyId);
				return;
			}
			// Auto-daub needs both the minimum player level and more than one card, so a
			// single-card game never auto-daubs.
			var canAutoDaub = GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level >= GameContextModel<AppConstantsMessage, AppConstants>.Instance.AutoDaubFeatureMinLevel && cardCount > 1;
			TriggerCountdownStateTransition(cardCount, energyBetPerCard, canAutoDaub, cardCost);
		}

		/// <summary>
		/// After the background is prepared, a tournament marks its win patterns as seen the first
		/// time, so ShouldShowTournamentWinPatternInfo returns false from then on.
		/// </summary>
		private void HandleCardSelectDoneLoading()
		{
			PrepareBackground();
			if (!IsTournament)
			{
				return;
			}
			
			var tournamentManager = TournamentManagerFactory.GetManager();
			var tournamentData = tournamentManager.LoadTournamentDataById(TournamentId);
			var userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentData.TournamentId);
			if(userTournamentData.HasWinPatternsShown)
			{
				return;
			}

			TournamentManagerFactory.GetManager().MarkTournamentWinPatternsAsSeen(tournamentData.TournamentId);
		}

		private void PrepareBackground()
		{
			if (_gameBackground != null)
			{
				_gameBackground.PrepareBackground();
			}
		}
		
		private bool ShouldShowTournamentWinPatternInfo()
		{
			if (!IsTournament)
			{
				return false;
			}

			var tournamentManager = TournamentManagerFactory.GetManager();
			var tournamentData = tournamentManager.LoadTournamentDataById(TournamentId);
			var userTournamentData = tournamentManager.LoadUserTournamentDataByTournamentId(tournamentData.TournamentId);
			return !userTournamentData.HasWinPatternsShown;
		}

		/// <summary>
		/// The state machine takes its card count, bet and auto-daub flag from these parameters;
		/// HandleGameDataReceived later reads the bet back from them.
		/// </summary>
		private void TriggerCountdownStateTransition(int cardCount, int energyBetPerCard, bool canAutoDaub, ICurrencyCost cardCost)
		{
			_animator.SetInteger(kCardCountParameter, cardCount);
			_animator.SetInteger(kEnergyBetPerCardParameter, energyBetPerCard);
			_animator.SetBool(kCanAutoDaubBoolParameter, canAutoDaub);

			// Logs a successful purchase here, matching the failed-purchase log in
			// TriggerCountdownState.
			S8LogIAPTracker.TrackPurchase(kCardSelectViewName, cardCost, true, 0);
		}

		private void OpenCurrencyStoreDialog(int currencyId)
		{
			var storeViewController = CurrencyStoreViewController.ReuseOrMakeViewController(currencyId);
			storeViewController.Present();
		}

		public void CreateRoomBackground(string background)
		{
			_gameBackground = new GameBackground(background);
		}
		
		private void GoBackToTournamentHub()
		{
			// The Back trigger hands control back to the state machine for leaving to the
			// tournament hub.
			_animator.SetTrigger(kBackTriggerParameter);
		}
		
		public void PrepareTemporaryCards(int cardCount, Action prepareCardComplete)
		{
			_tempCardCollectionViewController = new AnimatedCardCollectionViewController(transform, cardCount, prepareCardComplete, Room);
		}
		
		public void RemoveTemporaryCards()
		{
			if (_tempCardCollectionViewController != null)
			{
				_tempCardCollectionViewController.Dispose();
				_tempCardCollectionViewController = null;
			}
		}

	    /// <summary>
	    /// Builds the running game from server data and the room's game type. GameCreated is raised
	    /// before setup.
	    /// </summary>
	    public void HandleGameDataReceived(GameData gameData)
	    {
		    var bingoGame = new BingoGame();
	        GameCreated();

	        // The bet and the auto-daub count come back from the animator, where card selection
	        // and the states stored them.
	        var energyBetPerCard = _animator.GetInteger(kEnergyBetPerCardParameter);
	        var autoDaubCardCount = Math.Max(0, _animator.GetInteger(kAutoDaubCardCountParameter));
            // Reset to -1 so a later game cannot reuse this game's auto-daub count.
            _animator.SetInteger(kAutoDaubCardCountParameter, -1);

	        var gameType = _room.GetGameType();
	        var ballTrainModel = new BallTrainModel(gameData.BallTrain, gameType.BallImageNames);
	        var ballCaller = new BallCallerController(gameType.BallsPerRelease, gameType.SecondsPerRelease, ballTrainModel);
	        bingoGame.Setup(_room, _powerUpController, gameData, autoDaubCardCount, energyBetPerCard, transform, ballTrainModel, ballCaller);
            // The new game also becomes the HUD subview data provider.
            _bingoGame = bingoGame;
            _gameHUDSubviewControllerDataProvider = bingoGame;
	    }

	    /// <summary>
	    /// Swapping in the null game means a later Reset disposes a harmless object rather than
	    /// this game a second time.
	    /// </summary>
	    public void HandleGameEnded()
	    {
		    _bingoGame.Dispose();
			_bingoGame = NullBingoGame.Instance;
	    }

		
		public void SetBingoTransitionName(string name)
		{
			_bingoTransitionName = name;
		}
		
		/// <summary>
		/// Looks up tiles in the standard-bingo win pattern list, whatever the room's game type.
		/// </summary>
		public int[] TileIndicesForWinPatternId(int winPatternId)
		{
			return GameContextModel<WinPatternListMessage, WinPatternList>.Instance.LoadById(winPatternId, WinPatternType.StandardBingo).TileIndices;
		}

		/// <summary>
		/// This member and the ones after it answer the WinPatternCycleViewController built in
		/// SetupHUDViewController. Groups come from the room, and names come from the prefab
		/// constants.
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
	}
}
