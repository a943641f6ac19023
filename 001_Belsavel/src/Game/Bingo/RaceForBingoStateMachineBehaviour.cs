/*
 * Runs the main bingo game and ends the state on one of two outcomes: every card bingoed, which
 * sets "BingoedAllCards", or no bingos left, which sets "NoBingosLeft". Completion of all cards is
 * detected both from the game's own event and from pathfinding character tiles reaching their
 * targets. Each outcome waits until the game's AdvanceToGameEndInterceptor reports its criteria
 * met, then marks the game as stopping and passes the trigger to a decision handler with the won
 * or lost priority. Exit stops the game, disposes the decision handler and removes the
 * subscriptions.
 */
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Pathfinding;
using Belsavel.UI;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Listens for the expanding cards to all be complete and updates the state machine accordingly.
	/// </summary>
	public class RaceForBingoStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState
	{
		private PriorityActionAfterDelayHandler _decisionHandler;

		
		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		
		protected override void HandleStateEntered()
		{
			DataSource.BingoGame.NoBingosLeft += HandleNoBingosLeft;
			DataSource.BingoGame.BingoedAllCards += HandleBingoedAllCards;
			PathfindingGameManager.CharacterTileArrivedToTarget += HandleCharacterTileArrivedToTarget;
			
			// Created before StartGame, so an outcome raised as soon as the game starts is not
			// dropped by the null check in UpdateDelayedEndGameAction.
			_decisionHandler = PriorityActionAfterDelayHandler.CreateWaitOneFrameHandler();
			
			Delegate.SetBingoTransitionName(AppSharedStrings.NoMoreBingoMessageString);
			DataSource.BingoGame.StartGame();
			
			// The HUD is given its subview controllers from the data source's config before
			// switching to the in-game view.
			DataSource.BingoGameHUD.AttachSubviewControllers(DataSource.GameHudSubviewControllerDataProvider.GetGameHUDSubviewControllersConfig());
			DataSource.BingoGameHUD.GoToInBingoGame();
		}
		
		protected override void HandleStateExitedOrDestroyed()
		{
			if (DataSource != null)
			{
				DataSource.BingoGame.StopGame();
				DataSource.BingoGame.NoBingosLeft -= HandleNoBingosLeft;
				DataSource.BingoGame.BingoedAllCards -= HandleBingoedAllCards;
				
				// An outcome may still be waiting on the interceptor at exit, so its pending
				// handler is removed too.
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -= 
					HandleBingoedAllCardsInterceptorUpdated;
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
					HandleNoBingosLeftInterceptorUpdated;
			}
			
			if (_decisionHandler != null)
			{
				_decisionHandler.Dispose();
				_decisionHandler = null;
			}
			
			PathfindingGameManager.CharacterTileArrivedToTarget -= HandleCharacterTileArrivedToTarget;
		}
		
		/// <summary>
		/// Called when a character tile arrives at a target tile.
		/// Can use this to monitor for bingos on the auto expanding cards.
		/// </summary>
		private void HandleCharacterTileArrivedToTarget(
			IPathfindingCardCharacterTile characterTile, IPathfindingCardTargetTile targetTile)
		{
			// Check to see if every card is complete.
			if (PathfindingGameManager.AllCardsComplete)
			{
				HandleBingoedAllCards(DataSource.BingoGame);
			}
		}
		
		// Event handling

		protected void HandleBingoedAllCards(IBingoGame bingoGame)
		{
			// If the criteria are not yet met, this defers until the interceptor reports them met;
			// otherwise the win is scheduled at once.
			if (!DataSource.BingoGame.AdvanceToGameEndInterceptor.IsCriteriaMet)
			{
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated +=
					HandleBingoedAllCardsInterceptorUpdated;
			}
			else
			{
				UpdateDelayedEndGameAction(BingoRoomController.kBingoGameWonPriority, "BingoedAllCards");
			}
		}

		protected void HandleNoBingosLeft(IBingoGame bingoGame)
		{
			if (!DataSource.BingoGame.AdvanceToGameEndInterceptor.IsCriteriaMet)
			{
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated +=
					HandleNoBingosLeftInterceptorUpdated;
			}
			else
			{
				UpdateDelayedEndGameAction(BingoRoomController.kBingoGameLostPriority, "NoBingosLeft");
			}
		}
		
		private void HandleBingoedAllCardsInterceptorUpdated(ICriteriaNotifier criteriaNotifier)
		{
			// Updates that still report the criteria unmet are ignored; the handler stays
			// subscribed until a met update arrives.
			if (!criteriaNotifier.IsCriteriaMet)
			{
				return;
			}
			
			DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
				HandleBingoedAllCardsInterceptorUpdated;
			UpdateDelayedEndGameAction(BingoRoomController.kBingoGameWonPriority, "BingoedAllCards");
		}
		
		private void HandleNoBingosLeftInterceptorUpdated(ICriteriaNotifier criteriaNotifier)
		{
			if (!criteriaNotifier.IsCriteriaMet)
			{
				return;
			}
			
			DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
				HandleNoBingosLeftInterceptorUpdated;
			UpdateDelayedEndGameAction(BingoRoomController.kBingoGameLostPriority, "NoBingosLeft");
		}
		
		private void UpdateDelayedEndGameAction(int priority, string triggerName)
		{
			// Null once exit disposes the handler, so an outcome reported late is ignored.
			if (_decisionHandler == null)
			{
				return;
			}
			
			// Flags the game as stopping as soon as an outcome is chosen, ahead of the delayed
			// trigger.
			DataSource.BingoGame.GameWillStop = true;
			
			_decisionHandler.UpdateDelayedActionWithPriority(priority,
				() => 
				{
					AnimatorWrapper.SetTrigger(triggerName);
				});
		}
	}
}
