using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game;

namespace Belsavel.Game.Bingo {
	/// <summary>
	/// As an IDisposable, the game is disposed by its owner once finished.
	/// </summary>
	public interface IBingoGame : IDisposable {
		event BingoGameCallback NoBingosLeft;                   // fired when no bingos are left
		event BingoGameCallback BingoedAllCards;                // fired when user bingo's all cards
		event BingoGameCallback RanOutOfBallsToCall;            // fired when we run out of balls to call

		CriteriaNotifier AdvanceToGameEndInterceptor { get; }
		ICardCollectionData CardCollection { get; }
		IPlayerBingoedDataSource PlayerBingoedDataSource { get; }
		IRoom Room { get; }
		BingoGameResult Result { get; }
		bool IsActive { get; }
		bool GameStopped { get;}
		/// <summary>
		/// GameWillStop is the only property with a setter; all other state is read-only to
		/// callers.
		/// </summary>
		bool GameWillStop { get; set;}
		/// <summary>
		/// Setup receives everything the game needs, so it comes before StartGame.
		/// </summary>
		void Setup(IRoom room, PowerUpController powerUpController, GameData gameData, int numberOfCardsToAutoDaub, int energyBetPerCard, Transform parentTransform, BallTrainModel model, IBallCallerController controller);
		void StartGame();
		void BoughtExtraBalls(int numberOfExtraBalls);
		void ContinueGameWithExtraBalls();
		void StopGame();
	}
}
