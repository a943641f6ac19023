/*
 * Daubs a bingo card automatically as balls come in, then calls bingo when the daubed tiles form a
 * winning pattern. The factory holds one ball caller and gives it to every per-card controller it
 * makes. Each controller handles both called and revealed balls by daubing matching tiles that are
 * not yet daubed. After each correctly daubed tile, it checks every correctly daubed index against
 * the win pattern context. Dispose detaches the controller from the ball caller and card events.
 */
using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	public class AutoDaubControllerFactory : IDisposable
	{
		private IBallCaller _ballCaller;

		public AutoDaubControllerFactory(IBallCaller ballCaller)
		{
			_ballCaller = ballCaller;
		}
		/// <summary>
		/// This only drops the factory's own reference; controllers made earlier keep theirs and
		/// stay subscribed.
		/// </summary>
		public void Dispose()
		{
			_ballCaller = null;
		}

		public CardAutoDaubController MakeCardAutoDaubController(IAutoDaubCardContext cardContext, IAutoDaubWinPatternContext winPatternContext)
		{
			return new CardAutoDaubController(_ballCaller, cardContext, winPatternContext);
		}
	}

	public class CardAutoDaubController : IDisposable
	{
		private IBallCaller _ballCaller;
		private IAutoDaubCardContext _cardContext;
		private IAutoDaubWinPatternContext _winPatternContext;

		/// <summary>
		/// Subscribes at construction, so the ball caller and card context must be non-null, and
		/// the controller reacts until Dispose.
		/// </summary>
		public CardAutoDaubController(IBallCaller ballCaller, IAutoDaubCardContext cardContext, IAutoDaubWinPatternContext winPatternContext)
		{
			_ballCaller = ballCaller;
			_ballCaller.BallsCalled += HandleBallsCalled;
			_ballCaller.BallsRevealed += HandleBallsRevealed;

			_cardContext = cardContext;
			_cardContext.TileCorrectlyDaubed += HandleTileCorrectlyDaubed;

			_winPatternContext = winPatternContext;
		}

		public void Dispose()
		{
			if (_ballCaller != null)
			{
				_ballCaller.BallsCalled -= HandleBallsCalled;
				_ballCaller.BallsRevealed -= HandleBallsRevealed;
				_ballCaller = null;
			}
			if (_cardContext != null)
			{
				_cardContext.TileCorrectlyDaubed -= HandleTileCorrectlyDaubed;	
				_cardContext = null;
			}
		}

		private void HandleBallsCalled(Ball[] ballsCalled)
		{
			CheckBallsToDaub(ballsCalled);
		}

		private void HandleBallsRevealed(Ball[] ballsRevealed)
		{
			CheckBallsToDaub(ballsRevealed);
		}

		/// <summary>
		/// HasBingoed is checked before each ball, so once the card has bingoed the rest of the
		/// batch is left undaubed.
		/// </summary>
		private void CheckBallsToDaub(Ball[] balls)
		{
			for (var i = 0; i < balls.Length; ++i)
			{
				var ball = balls[i];
				if (_cardContext.HasBingoed)
					break;
				if (_cardContext.HasTileWithNumber(ball.Number) && !_cardContext.IsTileDaubed(ball.Number))
					_cardContext.DaubTile(ball.Number, true);
			}
		}

		/// <summary>
		/// The tile passed in is ignored; the full set of correctly daubed indices is checked each
		/// time.
		/// </summary>
		private void HandleTileCorrectlyDaubed(IBingoTileData tileData)
		{
			if (_cardContext.HasBingoed) return;

			var indices = _cardContext.GetCorrectlyDaubedTileIndices();
			if (_winPatternContext.HasWinningPatternForIndices(indices))
				_cardContext.Bingo();
		}
	}
}
