/*
 * Runs one bingo round and reports what it earned. Setup must come first: it builds the card
 * collection, ball train, simulated players, sound controllers, HUD subview controllers and
 * power-up context from the room and game data. StartGame waits an initial delay and then starts
 * ball calling and player simulation. If simulated time is left in the frame, it first catches up
 * in 0.1-second slices. Between a start or resume and StopGame, events from the ball train,
 * simulated players and cards are forwarded as this game's own events. StopGame halts everything
 * and fills BingoGameResult with counts, combined rewards and a new mystery chest manager. Dispose
 * releases the subobjects and clears them to null.
 */
using System;
using System.Collections.Generic;
using Belsavel.Game.Bingo;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using UnityEngine;
using Belsavel.Rewards;
using Belsavel.Game;
using Belsavel.Game.MysteryChest;
using Belsavel.Game.BingoEvents;

namespace Belsavel.Game.Bingo
{
	[Serializable]
	public class BingoGameResult
	{
		public int cardsPlayed = 0;
		public int autoDaubCardCount = 0;
		public int numberOfDaubs = 0;
		public int numberOfBingos = 0;
		public int numberOfCardsBingoed = 0;
		public List<IReward> rewards = new List<IReward>();
		public PowerUpLevelCountMap usedPowerUpList = new PowerUpLevelCountMap();
		/// <summary>
		/// Maps each key from the card collection's count maps to its count; entries are written
		/// key by key, so keys from an earlier fill remain.
		/// </summary>
		public Dictionary<int, int> daubedBonusTileList = new Dictionary<int, int>();
		public Dictionary<int, int> winPatternList = new Dictionary<int, int>();
		public List<int> bingoPerCard = new List<int>();
		public List<int> bingoWinCalledCardIndices = new List<int>();
		public List<int> bingoWinCalledNumbers = new List<int>();
		public List<int> bingoBallCalledIndices = new List<int>();
		/// <summary>
		/// Stays the null manager until UpdateGameResult builds a MysteryChestManager.
		/// </summary>
		public IMysteryChestManager mysteryChestManager = NullMysteryChestManager.Instance;
		
		public BingoGameResult()
		{
		}
		
		public string BingoCalledNumber
		{
			get
			{
				// For winning numbers [17, 42] this gives "17"; with none recorded it gives an
				// empty string.
				return bingoWinCalledNumbers.IsEmpty() ? string.Empty : bingoWinCalledNumbers[0].ToString();
			}
		}
	}
	
	[Serializable]
	public class BingoGame : IDisposable, IBingoCardControllerDataSource, IBingoGame, IGameHUDSubviewControllerDataProvider
	{
		/// <summary>
		/// Static and shared by every game; Setup passes gameData.Cards through these hooks, and
		/// the card array they return is the one played.
		/// </summary>
		public static HookList<IBingoGame, GameCard[]> PreGameSetupHooks = new HookList<IBingoGame, GameCard[]>();
		/// <summary>
		/// Raised as Setup's last step, once every controller and the HUD config exist.
		/// </summary>
		public static S8Event<IBingoGame> GameSetupEnded = new S8Event<IBingoGame>();
		/// <summary>
		/// Step, in seconds, of the catch-up loop in StartGameAndSimulateUpTillNow.
		/// </summary>
		public const float kFastSimulationTimeSliceAmount = 0.1f;
		/// <summary>
		/// Raised at the start of Dispose, while the subobjects still exist.
		/// </summary>
		public static S8Event<IBingoGame> GameWillBeDisposed = new S8Event<IBingoGame>();
		private BallTrain _ballTrain;
		/// <summary>
		/// Starts as a null object and is replaced in Setup; Dispose sets it to null.
		/// </summary>
		private ISimulatedPlayers _simulatedPlayers = new NullSimulatedPlayers();
		private SimulatedPlayersSoundController _simulatedPlayersSoundController;
		private PowerUpController _powerUpController;
		private Transform _roomParentTransform;
		private CardBingoSoundController _cardCollectionSoundController;
		[SerializeField]
		private CardCollection _cardCollection;
		private GameData _gameData;
		private ICoroutineHelper _startGameCoroutine;
		private GameHUDSubviewControllersConfig _hudSubviewControllers = new GameHUDSubviewControllersConfig();
		private BingoPowerUpBehaviourContext _powerUpBehaviourContext;
		private int _numberOfCardsToAutoDaub;
		/// <summary>
		/// Set only by Setup and read for the ticket reward; the public EnergyBetPerCard property
		/// is a separate value.
		/// </summary>
		private int _energyBetPerCard;
		private IRoom _room = NullRoom.Instance;
		private BingoGameResult _result = new BingoGameResult();
		
		public BingoGame()
		{
			// Its criteria are cleared again in Setup and in Dispose.
			AdvanceToGameEndInterceptor = new CriteriaNotifier();
		}
		
		//
		// Properties
		//
		
		public ICardCollectionData CardCollection
		{
			get
			{
				if (_cardCollection == null)
				{
					return NullCardCollection.Instance;
				}
				else
				{
					return _cardCollection;
				}
			}
		}
		
		public IPlayerBingoedDataSource PlayerBingoedDataSource
		{
			get
			{
				// Returns the raw field, so unlike CardCollection this is null before Setup and
				// after Dispose.
				return _cardCollection;
			}
		}
		
		public CriteriaNotifier AdvanceToGameEndInterceptor
		{
			get;
			private set;
		}
		
		/// <summary>
		/// The empty-delegate initialisers let the handlers raise these events without a null
		/// check.
		/// </summary>
		public event BingoGameCallback NoBingosLeft = delegate { };
		public event BingoGameCallback BingoedAllCards = delegate { };
		public event BingoGameCallback RanOutOfBallsToCall = delegate { };
		
		public IRoom Room
		{
			get
			{
				return _room;
			}
		}
		
		public bool IsActive
		{
			// True from StartGame or ContinueGameWithExtraBalls until StopGame.
			get;
			private set;
		}
		
		public bool GameStopped
		{
			// StopGame sets it to true; Setup, StartGame and ContinueGameWithExtraBalls set it
			// back to false.
			get;
			private set;
		}
		
		// Set this to true to prevent the ball train from starting back up again
		public bool GameWillStop
		{
			// Read by the catch-up loop and before starting update coroutines; StopGame resets it
			// to false.
			get;
			set;
		}
		
		public int EnergyBetPerCard
		{
			get;
			set;
		}

		public BingoGameResult Result
		{
			get
			{
				return _result;
			}
		}
		
		public bool HasMultipleCards
		{
			get
			{
				// Counts the cards from the game data, not the array returned by
				// PreGameSetupHooks.
				return _gameData.Cards.Length > 1;
			}
		}
		
		public bool HasBallBeenCalledOrRevealed(int number)
		{
			return _ballTrain.HasBallBeenCalledOrRevealed(number);
		}
		
		public IBallCallerViewDataSource BallCaller
		{
			get
			{
				return _ballTrain;
			}
		}
		
		public bool IsGameActive
		{
			get
			{
				return IsActive;
			}
		}
		
		public bool InvalidDaubEnabled { get; private set; }
		
		public string VoicePrefix { get { return _room.VoicePrefix; } }
		
		//
		// Public Methods
		//
		
        public void Setup(IRoom room, PowerUpController powerUpController, GameData gameData, int numberOfCardsToAutoDaub, int energyBetPerCard, Transform roomParentTransform, BallTrainModel ballTrainModel, IBallCallerController caller)
		{
			// Everything the other methods use is created here, so StartGame, StopGame and the HUD
			// config depend on this call having run.
			_room = room;
			this._gameData = gameData;
			this._powerUpController = powerUpController;
			this._numberOfCardsToAutoDaub = numberOfCardsToAutoDaub;
			this._energyBetPerCard = energyBetPerCard;
			this._roomParentTransform = roomParentTransform;
			GameStopped = false;
			// Drops criteria left over from an earlier round.
			AdvanceToGameEndInterceptor.ClearCriteriaNotifiers();
			
            GameType gameType = room.GetGameType();

            // Register which game card prefab to use for this game
            BingoCardFactory.SetPrefab("room_gamecard", BingoCardFactory.TileSlotPrefab);
            // Register the tile factory
            BingoTileFactoryLocator.SetBingoTileFactory(new BingoTileFactory());
            // Register the tile view controller factory
            BingoTileViewControllerFactoryLocator.SetFactory(new BingoTileViewControllerFactory());
            // apply hooks to card collection generation in case an event needs to override 
            // the default generation
            GameCard[] cardCollection = PreGameSetupHooks.Apply(this, gameData.Cards);
            
            //record some basic stats
            BingoGameStats.CurrentInstance.RoomId = room.RoomId;
            // Records the hooked card count, which can differ from gameData.Cards.
            BingoGameStats.CurrentInstance.CardCount = cardCollection.Length;
            BingoGameStats.CurrentInstance.StartTime = TimeUtils.Now;
            BingoGameStats.CurrentInstance.InstantBoostPurchaseCount = 0; //hack. inventory hasn't been setup yet. Must track powerups elsewhere
            BingoGameStats.CurrentInstance.NumberOfAutoDaubedCards = numberOfCardsToAutoDaub;

            InvalidDaubEnabled = gameType.InvalidDaubEnabled;
						
			// The card collection is built first because the ball train, simulated players, sound
			// controllers and power-up context all take it.
			_cardCollection = new CardCollection(cardCollection, this, room.WinPatternIds, gameType, _roomParentTransform);
			_ballTrain = new BallTrain(gameData.BallTrain, room, gameType, _cardCollection, ballTrainModel, caller);
			
			using (var controllerFactory = new AutoDaubControllerFactory(ballTrainModel))
			{
				// The factory is disposed as soon as the auto-daub controllers for the given
				// number of cards have been created.
				_cardCollection.StartAutoDaubingLastNCards(controllerFactory, _numberOfCardsToAutoDaub);
			}
			
			// The bingord count shows the simulated bingo count even when a user is playing multiple cards
			int bingoCount = gameData.SimulatedPlayersInformation.BingoCount;
			
			float[] bingoTimes = gameData.SimulatedPlayersInformation.BingoTimes;
			// The simulated players get the count and the timing array from the same
			// simulated-players information.
			_simulatedPlayers = new SimulatedPlayers(bingoCount, bingoTimes, _cardCollection, SimulatedPlayersModel.CreateUpdateEveryFrameModel);
			
			_simulatedPlayersSoundController = new SimulatedPlayersSoundController(room.VoicePrefix, room.GameTypeId, _simulatedPlayers, ballTrainModel);
			
			_cardCollectionSoundController = new CardBingoSoundController(_cardCollection, _cardCollection, _simulatedPlayers, VoicePrefix);

			// Hud sub views
            BallTrainViewController ballTrainViewController = new BallTrainViewController(_ballTrain, _ballTrain, gameType.BallsPerRelease);
			
            BallCalledTableViewController ballCalledTableViewController = new BallCalledTableViewController(_ballTrain, _ballTrain);
			
            SimulatedPlayersViewController simulatedPlayersViewController = new SimulatedPlayersViewController(_simulatedPlayers, _ballTrain, gameData.SimulatedPlayersInformation, gameType.ShowWinPattern);
			
			// Each controller fills both its presenter slot and its configurable slot in the HUD
			// config.
			_hudSubviewControllers.ballTrainViewPresenter = ballTrainViewController;
            _hudSubviewControllers.ballTrainViewConfigurable = ballTrainViewController; 
            _hudSubviewControllers.ballCalledTableViewPresenter = ballCalledTableViewController;
            _hudSubviewControllers.ballCalledTableViewConfigurable = ballCalledTableViewController;
            _hudSubviewControllers.simulatedPlayersViewController = simulatedPlayersViewController;
            _hudSubviewControllers.wheelViewController = _cardCollection.MakeWheelViewController();
			
			_powerUpBehaviourContext = new BingoPowerUpBehaviourContext(ballTrainModel, _cardCollection);
			
            GameSetupEnded.Invoke(this);
		}
		
		public void StartGame()
		{
			// Cancels a delayed start still pending from an earlier call, so only one start runs.
			if (_startGameCoroutine != null)
			{
				_startGameCoroutine.Stop();
			}
			
			IsActive = true;
			GameStopped = false;
		
			// These subscriptions are undone by RemoveEventListeners in StopGame.
			AddEventListeners();
			
			_cardCollection.StartGame();
			
			_powerUpController.HandleGameStarted(this, _room, _powerUpBehaviourContext);

			_startGameCoroutine = SimulatedTimeUtil.DoAfterDelay(GameContextModel<AppConstantsMessage, AppConstants>.Instance.GameInitialDelay, delegate(bool manuallyStopped)
			{
				// The handle is cleared first so later Stop calls skip it. A cancelled delay
				// passes manuallyStopped as true and starts nothing.
				_startGameCoroutine = null;
				if (manuallyStopped)
				{
					return;
				}
				
				if (SimulatedTime.SimulatedTimeLeftThisFrame > 0) // Set to 0 by unit tests
				{
					StartGameAndSimulateUpTillNow();
				}
				else
				{
					// With no leftover simulated time, both start at the current time with no
					// catch-up.
					_ballTrain.StartCallingBalls(ScaledRealtimeManager.Time, true);
					_simulatedPlayers.StartSimulatingPlayers(ScaledRealtimeManager.Time, true);
				}
			});
		}

		public void BoughtExtraBalls(int numberOfExtraBalls)
		{
			_ballTrain.AddExtraBalls(numberOfExtraBalls);
		}
		
		public void ContinueGameWithExtraBalls()
		{
			IsActive = true;
			GameStopped = false;
			
			// Backdates the resume by the time left this frame; for example, Time 10.0 with 0.25
			// left gives 9.75.
			float currentTime = ScaledRealtimeManager.Time - SimulatedTime.SimulatedTimeLeftThisFrame;
			
			AddEventListeners();
			
			_powerUpController.HandleGameResumed();
			
			_ballTrain.CallExtraBalls(currentTime);
		}
		
		public void StopGame()
		{
			if (_startGameCoroutine != null)
			{
				_startGameCoroutine.Stop();
			}
			
			IsActive = false;
			GameStopped = true;
			// Cleared so the next start or resume is not blocked.
			GameWillStop = false;
			
			// Before Setup or after Dispose these are null. Stopping then only changes the flags,
			// and listeners and the result are left untouched.
			if (_cardCollection == null || _simulatedPlayers == null || 
			    _ballTrain == null || _powerUpController == null)
			{
			    return;
			}
			
			_simulatedPlayers.StopSimulatingPlayers();
			_ballTrain.StopCallingBalls();
			
			_powerUpController.HandleGameStopped();
			
			RemoveEventListeners();
			
			// Filled after everything has stopped, so the counts are final.
			UpdateGameResult();
		}

		private void StartGameAndSimulateUpTillNow()
		{
			float currentTime = ScaledRealtimeManager.Time;
			// Example: Time 12.0 with 0.35 left gives 11.65; the loop updates at 11.65, 11.75,
			// 11.85 and 11.95, then ends at 12.05.
			float timeSinceLoad = currentTime - SimulatedTime.SimulatedTimeLeftThisFrame;

			_ballTrain.StartCallingBalls(timeSinceLoad, false);
			_simulatedPlayers.StartSimulatingPlayers(timeSinceLoad, false);
			
			for (float time = timeSinceLoad; time < currentTime; time += kFastSimulationTimeSliceAmount)
			{
				_ballTrain.UpdateTime(time);
				_simulatedPlayers.UpdateTime(time);
				
				// Break if game stopped so we don't start an update coroutine
				if (GameWillStop)
				{
					break;
				}
			}
			
			// Don't start the coroutine if the game will stop
			if (!GameWillStop)
			{
				// The coroutines carry on updating in real time after the catch-up; they are
				// skipped when a stop is pending.
				_ballTrain.StartCallingBallsCoroutine();
				_simulatedPlayers.StartUpdateCoroutine();
			}
		}

		private void UpdateGameResult()
		{
			_result.cardsPlayed = _cardCollection.CardCount;
			_result.autoDaubCardCount = _numberOfCardsToAutoDaub;
			_result.numberOfDaubs = _cardCollection.NumberOfCorrectlyDaubedTiles();
			_result.numberOfCardsBingoed = _cardCollection.GetBingoedCardCount();
			_result.numberOfBingos = _cardCollection.GetBingoCount();
			
			_result.bingoWinCalledNumbers = _simulatedPlayers.PlayerBingosCalledNumbers;
			_result.bingoBallCalledIndices = _ballTrain.BingoBallCalledIndices;

			// Combine all rewards in a list
			_result.rewards.Clear();

			// Experience
			int experience = (_cardCollection.NumberOfCorrectlyDaubedTiles() * _room.ExperiencePerValidDaub) + (_room.ExperiencePerGame * _cardCollection.CardCount);
			// Example: 20 correct daubs at 5 each plus 10 per game over 4 cards gives 100 + 40 =
			// 140; no reward is added at 0 or below.
			if (experience > 0)
			{
				_result.rewards.Add(new ExperienceReward(experience));
			}

			// Card Collection
			List<IReward> cardCollectionRewards = _cardCollection.GetCardCollectionRewards();
			_result.rewards.AddRange(cardCollectionRewards);

			// Used power ups level and count
			PowerUpLevelCountMap powerUpMap = _powerUpController.UsedPowerUps;
			// Copies into the existing map instead of replacing the result's instance.
			_result.usedPowerUpList.CopyFrom(powerUpMap);

			// Daubed tile map
			CountMap<int> bonsuTileMap = _cardCollection.DaubedBonusTileMap;
			foreach (KeyValuePair<int, int> pair in bonsuTileMap)
			{
				_result.daubedBonusTileList[pair.Key] = pair.Value;
			}

			// Win Patterns
			CountMap<int> winPatternList = _cardCollection.GetWinPatternList();
			foreach (KeyValuePair<int, int> pair in winPatternList)
			{
				_result.winPatternList[pair.Key] = pair.Value;
			}

			// Bingos Per Card
			_result.bingoPerCard = _cardCollection.GetBingosPerCard();

			_result.bingoWinCalledCardIndices = _simulatedPlayers.PlayerBingosCalledIndices;
			
			// Cash
			int cash = _cardCollection.NumberOfCorrectlyDaubedTiles() * _room.CashPerValidDaub;
			cash += _room.CashPerGame;
			// Example: 20 daubs at 2 (40), plus 100 per game, plus 3 bingos at 25 (75) gives 215.
			cash += _cardCollection.GetBingoCount() * _room.CashPerBingoedWinPattern;
			if (cash > 0)
			{
				_result.rewards.Add(new CurrencyReward(GameContextModel<ISharedConstants, SharedConstants>.Instance.CashCurrencyId, cash));
			}

			// Tickets
			int tickets = _room.GetEnergyRewardForCardCount(_cardCollection.GetBingoedCardCount(), _energyBetPerCard);
			if (tickets > 0)
			{
				_result.rewards.Add(new CurrencyReward(GameContextModel<AppConstantsMessage, AppConstants>.Instance.TicketsCurrencyId, tickets));
			}
			
			// Combine all reward types to avoid duplicate rewards of the same type at the end of the game
			_result.rewards = _result.rewards.CombineRewards();
			
			// Uses the chest count gathered during play in the shared stats instance.
			int chestCount = BingoGameStats.CurrentInstance.ChestCount;
			int keyCurrencyId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.KeysCurrencyId;
			int favorCurrencyId = GameContextModel<ISharedConstants, SharedConstants>.Instance.FavorCurrencyId;
			int favorPerKey = GameContextModel<AppConstantsMessage, AppConstants>.Instance.FavorPerMysteryChestKey;
			// Each call replaces the result's manager with a new one, so payout modifiers are
			// attached again below.
			_result.mysteryChestManager = new MysteryChestManager(chestCount, _room.RoomId, _gameData.MysteryChestPayouts, 
			                                                      keyCurrencyId, favorCurrencyId, favorPerKey, null,
			                                                      null);
			
			var eventsPayoutModifier = new BingoEventsMysteryChestPayoutModifier(null);
			_result.mysteryChestManager.AddPayoutModifier(eventsPayoutModifier);
		}

		private void AddEventListeners()
		{
			// Must mirror RemoveEventListeners so each handler is removed once for each time it
			// was added.
			_ballTrain.RanOutOfBallsToCall += HandleRanOutOfBallsToCall;
			_simulatedPlayers.NoBingosLeft += HandleNoBingosLeft;
			_cardCollection.PlayerBingoedAllCards += HandleBingoedAllCards;
		}

		private void RemoveEventListeners()
		{
			_ballTrain.RanOutOfBallsToCall -= HandleRanOutOfBallsToCall;
			_simulatedPlayers.NoBingosLeft -= HandleNoBingosLeft;
			_cardCollection.PlayerBingoedAllCards -= HandleBingoedAllCards;
		}
		
		public GameHUDSubviewControllersConfig GetGameHUDSubviewControllersConfig()
        {
            return this._hudSubviewControllers;
        }
		
		//
		// Handlers
		//
		
		private void HandleRanOutOfBallsToCall()
		{
			// Forwards the source event with this game as the argument; NoBingosLeft and
			// BingoedAllCards do the same below.
			RanOutOfBallsToCall(this);
		}
		
		private void HandleBingoedAllCards()
		{
			BingoedAllCards(this);
		}
		
		private void HandleNoBingosLeft()
		{
			NoBingosLeft(this);
		}
		
		public void Dispose()
		{
			// Raised before anything is stopped or released, so subscribers still see a complete
			// game.
			GameWillBeDisposed.Invoke(this);

			if (_startGameCoroutine != null)
			{
				_startGameCoroutine.Stop();
			}

			if (_cardCollection != null)
			{
				// Unsubscribes before disposing so the collection holds no reference back to this
				// game.
				_cardCollection.PlayerBingoedAllCards -= HandleBingoedAllCards;
				_cardCollection.Dispose();
				// Nulled so a later StopGame returns at its null check and a second Dispose skips
				// this block.
				_cardCollection = null;
			}

			if (_simulatedPlayers != null)
			{
				_simulatedPlayers.NoBingosLeft -= HandleNoBingosLeft;
				_simulatedPlayers.Dispose();
				_simulatedPlayers = null;
			}
			
			if (_simulatedPlayersSoundController != null)
			{
				_simulatedPlayersSoundController.Dispose();
				_simulatedPlayersSoundController = null;
			}
			
			if (_ballTrain != null)
			{
				_ballTrain.Dispose();
				_ballTrain = null;
			}
			
			if (_cardCollectionSoundController != null)
			{
				_cardCollectionSoundController.Dispose();
				_cardCollectionSoundController = null;
			}
			
			AdvanceToGameEndInterceptor.ClearCriteriaNotifiers();
		}
	}
}
