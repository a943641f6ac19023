/*
 * Continues a bingo game with extra balls and leaves the state once an outcome is settled: all
 * cards bingoed ("BingoedAllCards"), a NoMoreFiniteBallsEvent ("NoMoreExtraBalls", or
 * "RanOutOfBallsToCall" in tournaments), or the game's own out-of-balls event
 * ("RanOutOfBallsToCall"). The ball-exhaustion outcomes are delayed by the game type's
 * SecondsPerRelease. Each outcome waits until the game's AdvanceToGameEndInterceptor reports its
 * criteria met, then marks the game as stopping and hands its trigger to a decision handler with a
 * priority. Exit stops the game, disposes the handler, and detaches from game, pathfinding and
 * event-manager notifications.
 */
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game;
using Belsavel.Game.Events;
using Belsavel.Game.Pathfinding;
using Belsavel.UI;
using System;


namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Listens for the game ending and updates the state machine accordingly.
	/// </summary>
	public class ExtraBallsStateMachineBehaviour : AppStateMachineBehaviour, IBingoRoomState, IEventListener<NoMoreFiniteBallsEvent> 
	{
		private PriorityActionAfterDelayHandler _decisionHandler;


		public IBingoRoomStateDataSource DataSource { get; set; }
		
		public IBingoRoomStateDelegate Delegate { get; set; }
		
		
		protected override void HandleStateEntered()
		{
			// Created before the subscriptions and before the game resumes, so outcomes raised
			// during ContinueGameWithExtraBalls reach a live handler.
			_decisionHandler = PriorityActionAfterDelayHandler.CreateWaitOneFrameHandler();
			
			DataSource.BingoGame.BingoedAllCards += HandleBingoedAllCards;
			DataSource.BingoGame.RanOutOfBallsToCall += HandleRanOutOfBallsToCall;
			PathfindingGameManager.CharacterTileArrivedToTarget += HandleCharacterTileArrivedToTarget;
			AttachToEvents();
			
			// Names the out-of-balls message as the transition, before play resumes.
			Delegate.SetBingoTransitionName(AppSharedStrings.OutOfBallsMessageString);
			DataSource.BingoGame.ContinueGameWithExtraBalls();
		}
		
		protected override void HandleStateExitedOrDestroyed()
		{
			if (DataSource != null)
			{
				DataSource.BingoGame.BingoedAllCards -= HandleBingoedAllCards;
				DataSource.BingoGame.RanOutOfBallsToCall -= HandleRanOutOfBallsToCall;
				
				// Any outcome still waiting on the interceptor is unhooked here, one removal per
				// possible pending handler.
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
					HandleAdvanceToGameEndInterceptorUpdatedNoMoreExtraBalls;
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -= 
					HandleAdvanceToGameEndInterceptorUpdatedOutOfBalls;
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
					HandleBingoedAllCardsInterceptorUpdated;
				
				DataSource.BingoGame.StopGame();
			}
			
			if (_decisionHandler != null)
			{
				_decisionHandler.Dispose();
				_decisionHandler = null;
			}
			
			PathfindingGameManager.CharacterTileArrivedToTarget -= HandleCharacterTileArrivedToTarget;
			DetachFromEvents();
		}

		public void AttachToEvents()
		{
			EventManager.AttachListener<NoMoreFiniteBallsEvent>(this);
		}
		
		public void DetachFromEvents()
		{
			// A ListenerException from detaching is swallowed, so exit or destruction still
			// completes when the listener cannot be detached.
			try
			{
				EventManager.DetachListener<NoMoreFiniteBallsEvent>(this);
			}
			catch (global::Messenger.ListenerException)
			{ }
		}
		
		/// <summary>
		/// Called when a character tile arrives at a target tile.
		/// Can use this to monitor for bingos on the auto expanding cards.
		/// </summary>
		private void HandleCharacterTileArrivedToTarget(
			IPathfindingCardCharacterTile characterTile, IPathfindingCardTargetTile targetTile)
		{
			// Check to see if we've bingoed every board.
			if (PathfindingGameManager.AllCardsComplete)
			{
				HandleBingoedAllCards(DataSource.BingoGame);
			}
		}
		
		protected void HandleBingoedAllCards(IBingoGame bingoGame)
		{
			// Deferred until the interceptor's criteria are met; when they are already met, the
			// win is scheduled at once.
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

		public void OnEventReceived(NoMoreFiniteBallsEvent eventArg)
		{
			// Both branches wait SecondsPerRelease simulated seconds and differ only in the
			// outcome: tournaments take the ran-out-of-balls path, other rooms the
			// no-more-extra-balls path.
			GameType gameType = DataSource.Room.GetGameType();
			
			// Based on the game mode we have to call different game ending code.
			if (DataSource.IsTournament)
			{
				SimulatedTimeUtil.DoAfterDelay(gameType.SecondsPerRelease,
					UpdateDelayedActionHandlerWithRanOutOfBallsToCall);
			}
			else
			{
				SimulatedTimeUtil.DoAfterDelay(gameType.SecondsPerRelease, UpdateDelayedActionHandlerWithNoMoreExtraBallsToCall);
			}
		}
		
		private void UpdateDelayedActionHandlerWithNoMoreExtraBallsToCall(bool manuallyStopped)
		{
			// Same deferral pattern as the all-cards case, ending with the lost priority and
			// "NoMoreExtraBalls".
			if (!DataSource.BingoGame.AdvanceToGameEndInterceptor.IsCriteriaMet)
			{
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated +=
					HandleAdvanceToGameEndInterceptorUpdatedNoMoreExtraBalls;
			}
			else
			{
				UpdateDelayedEndGameAction(BingoRoomController.kBingoGameLostPriority, "NoMoreExtraBalls");
			}
		}

		private void HandleRanOutOfBallsToCall(IBingoGame bingoGame)
		{
			GameType gameType = DataSource.Room.GetGameType();
			// Waits one SecondsPerRelease before deciding, the same delay used for
			// NoMoreFiniteBallsEvent.
			SimulatedTimeUtil.DoAfterDelay(gameType.SecondsPerRelease, UpdateDelayedActionHandlerWithRanOutOfBallsToCall);
		}
		
		private void UpdateDelayedActionHandlerWithRanOutOfBallsToCall(bool manuallyStopped)
		{
			if (!DataSource.BingoGame.AdvanceToGameEndInterceptor.IsCriteriaMet)
			{
				DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated +=
					HandleAdvanceToGameEndInterceptorUpdatedOutOfBalls;
			}
			else
			{
				// Uses priority 2, given as a literal; the tournament path of
				// NoMoreFiniteBallsEvent also ends here.
				UpdateDelayedEndGameAction(2, "RanOutOfBallsToCall");
			}
		}
		
		private void HandleBingoedAllCardsInterceptorUpdated(ICriteriaNotifier criteriaNotifier)
		{
			// Unmet updates are ignored and the handler stays attached until a met update arrives.
			if (!criteriaNotifier.IsCriteriaMet)
			{
				return;
			}
			
			DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
				HandleBingoedAllCardsInterceptorUpdated;
			UpdateDelayedEndGameAction(BingoRoomController.kBingoGameWonPriority, "BingoedAllCards");
		}
		
		private void HandleAdvanceToGameEndInterceptorUpdatedNoMoreExtraBalls(ICriteriaNotifier criteriaNotifier)
		{
			if (!criteriaNotifier.IsCriteriaMet)
			{
				return;
			}
			
			DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
				HandleAdvanceToGameEndInterceptorUpdatedNoMoreExtraBalls;
			UpdateDelayedEndGameAction(BingoRoomController.kBingoGameLostPriority, "NoMoreExtraBalls");
		}
		
		private void HandleAdvanceToGameEndInterceptorUpdatedOutOfBalls(ICriteriaNotifier criteriaNotifier)
		{
			if (!criteriaNotifier.IsCriteriaMet)
			{
				return;
			}
			
			DataSource.BingoGame.AdvanceToGameEndInterceptor.CriteriaIsMetUpdated -=
				HandleAdvanceToGameEndInterceptorUpdatedOutOfBalls;
			UpdateDelayedEndGameAction(2, "RanOutOfBallsToCall");
		}
		
		private void UpdateDelayedEndGameAction(int priority, string triggerName)
		{
			// Null once exit disposes the handler, so outcomes arriving after exit stop here.
			if (_decisionHandler == null)
			{
				return;
			}
			
			// Marks the game as stopping as soon as an outcome is chosen, ahead of the trigger the
			// handler runs.
			DataSource.BingoGame.GameWillStop = true;
			
			_decisionHandler.UpdateDelayedActionWithPriority(priority,
				() => 
				{
					AnimatorWrapper.SetTrigger(triggerName);
				});
		}
	}
}
