using System;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Stand-in cards dealt while the real game is requested: one page of cards with the room's
	/// card image slides in, and the callback runs once the last card has landed. Dispose takes
	/// them away once the real cards are up.
	/// </summary>
	public class AnimatedCardCollectionViewController : IDisposable
	{
		private SlideInBingoCardsViewController _slideInCards;
		private Action _onCardsReady;

		public AnimatedCardCollectionViewController(Transform parentTransform, int cardCount, Action onCardsReady, IRoom room)
		{
			_onCardsReady = onCardsReady ?? (() => { });
			int cardsShown = Math.Min(cardCount, AppUserInfo.Instance.CardsShownPerPage);
			if (cardsShown <= 0)
			{
				HandleCardsReady();
				return;
			}
			_slideInCards = new SlideInBingoCardsViewController(parentTransform.gameObject, cardsShown, room);
			_slideInCards.SlideInBingoCardsAnimationDone += HandleCardsReady;
			_slideInCards.Present();
		}

		public void Dispose()
		{
			_onCardsReady = () => { };
			if (_slideInCards != null)
			{
				_slideInCards.Dispose();
				_slideInCards = null;
			}
		}

		private void HandleCardsReady()
		{
			Action onCardsReady = _onCardsReady;
			_onCardsReady = () => { };
			onCardsReady();
		}
	}
}
