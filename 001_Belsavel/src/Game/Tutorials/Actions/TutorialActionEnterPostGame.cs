/*
 * Tutorial step that ends the tutorial bingo game and shows its post-game rewards. On start it
 * moves the HUD to the post-game state, ends power-ups, stops the game and takes its result and
 * room. It then gives the result a tutorial mystery-chest manager and trims the reward list before
 * showing the reward view. A second result with the same rewards but zeroed statistics goes to the
 * post-game result handler. The step finishes once the reward view reports it is shown, and the
 * view's button returns the player to the lobby world and camera.
 */
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.MysteryChest;
using Belsavel.Rewards;
using Belsavel.Tutorials;

namespace Belsavel.Game.Tutorials.Actions
{
	public class TutorialActionEnterPostGame : TutorialAction
	{
		private CardSelectViewController _cards;
		/// <summary>
		/// Cleared at start and set by HandleViewShown; the exit check and the finished-loading
		/// check both read it.
		/// </summary>
		private bool _isFinishedLoading;
		
		public TutorialActionEnterPostGame()
		{
		}
		
		public override void OnActionStarted()
		{
			_isFinishedLoading = false;

			GameHUDViewController gameHud = ApplicationController.Instance.BingoRoomController.BingoGameHUD;
			gameHud.GoToPostBingoGame();

			// handle game ended
			IBingoRoomController roomController = ApplicationController.Instance.BingoRoomController;
			roomController.PowerUpController.HandleGameEnded();
			roomController.BingoGame.StopGame();

			// Result and Room are read before roomController.HandleGameEnded, which for the
			// tutorial room controller disposes the game.
			BingoGameResult result = roomController.BingoGame.Result;
			IRoom room = roomController.BingoGame.Room;

			// Hack to ensure that a mystery chest is given and we don't pop up an error dialog
			IMysteryChestPayout[] payoutList = new IMysteryChestPayout[] {
					new TutorialMysteryChestPayout()
				};

			// One unopened chest, the single tutorial payout, and the tutorial currency manager,
			// whose key balance always reads as 1.
			result.mysteryChestManager = new TutorialMysteryChestManager(
				1,
				room.RoomId,
				payoutList,
				keysCurrencyId: AppConstants.Instance.KeysCurrencyId,
				favorCurrencyId: Belsavel.Core.AppConstants.SharedConstants.Instance.FavorCurrencyId,
				favorPerMysteryChestKey: AppConstants.Instance.FavorPerMysteryChestKey,
				currencyManager: new TutorialCurrencyManager(),
				changeEventController: Belsavel.Core.ChangeEvents.ChangeEventController.Instance
			);

			roomController.HandleGameEnded();
			
			// Keeps cash as the only currency in the postgame reward list.
			result.rewards = result.rewards.FindAll(reward => !(reward is CurrencyReward && (reward as CurrencyReward).CurrencyId != Belsavel.Core.AppConstants.SharedConstants.Instance.CashCurrencyId));

			// The reward view gets the filtered list. For example, rewards of cash, tickets and a
			// collectible arrive as cash and the collectible, because only non-cash currency
			// rewards are dropped.
			PostGameStateMachineBehaviour.ShowPostGameRewardViewController(result, room, HandleButtonPressed, HandleViewShown, false, default(Tournament.TournamentId));
			
			// feed the rewards back with zeroed game statistics
			BingoGameResult zeroedResult = new BingoGameResult();
			// Assigning the list shares the filtered rewards with the first result rather than
			// copying them.
			zeroedResult.rewards = result.rewards;
			zeroedResult.cardsPlayed = 0;
			zeroedResult.bingoPerCard.Clear();
			zeroedResult.autoDaubCardCount = 0;
			zeroedResult.numberOfBingos = 0;
			zeroedResult.numberOfCardsBingoed = 0;
			zeroedResult.numberOfDaubs = 0;
			zeroedResult.bingoWinCalledNumbers.Clear();
			zeroedResult.bingoWinCalledCardIndices.Clear();
			zeroedResult.daubedBonusTileList.Clear();
			zeroedResult.usedPowerUpList.Clear();
			zeroedResult.winPatternList.Clear();
			
			PostGameStateMachineBehaviour.HandleGameResult(zeroedResult,
			                                               room.RoomId,
			                                               default(Tournament.TournamentId));
		}
		
		public override void OnActionEnded ()
		{
		}
		
		/// <summary>
		/// Exit and finished-loading use one condition: the reward view's show callback has fired.
		/// </summary>
		public override bool IsExitConditionMet()
		{
			return IsFinishedLoading();
		}
		
		public override bool IsFinishedLoading()
		{
			return _isFinishedLoading;
		}
		
		/// <summary>
		/// The current room controller is reset before the application's ResetBingoRoomController
		/// runs, and only then are the lobby world and camera restored.
		/// </summary>
		private void HandleButtonPressed()
		{
			ApplicationController.Instance.BingoRoomController.Reset();
			ApplicationController.Instance.ResetBingoRoomController();
			ApplicationController.Instance.LobbyController.SetCurrentWorldId(AppConstants.Instance.DefaultWorldId);
			CameraSwitcherLocator.GetCameraSwitcher ().SwitchToCameraWithName ("LobbyGameCamera");
		}

		private void HandleViewShown()
		{
			_isFinishedLoading = true;
		}
	}
}
