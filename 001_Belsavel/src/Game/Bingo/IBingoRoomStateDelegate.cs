/*
 * Handles room-state requests: preparing temporary cards with a completion callback, removing
 * them, receiving game data, game end and setting the transition name.
 */
using System;
using UnityEngine;

namespace Belsavel.Game.Bingo {
	public interface IBingoRoomStateDelegate {
		void PrepareTemporaryCards(int cardCount, System.Action prepareCardsComplete);
		void RemoveTemporaryCards();
		void HandleGameDataReceived(GameData gameData);
		void HandleGameEnded();
		void SetBingoTransitionName(string name);
	}
}
