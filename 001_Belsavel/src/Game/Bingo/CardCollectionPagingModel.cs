using System;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// Splits the cards into pages of CardsPerPage in index order: with 5 cards and 2 a page,
	/// page 0 holds cards 0 and 1, page 2 holds card 4 alone.
	/// </summary>
	public class CardCollectionPagingModel : ICardCollectionPagingModel
	{
		private int _cardCount;
		private int _activePageId;

		public event Action ActivePageIdChanged = delegate { };
		public event Action<int[]> CardsInActivePageChanged = delegate { };

		public CardCollectionPagingModel(int cardCount, int cardsPerPage)
		{
			_cardCount = cardCount;
			CardsPerPage = Math.Max(1, cardsPerPage);
		}

		public int CardsPerPage { get; private set; }

		public bool HasMultiplePages { get { return PageCount > 1; } }

		private int PageCount { get { return (_cardCount + CardsPerPage - 1) / CardsPerPage; } }

		/// <summary>
		/// An id outside the pages is ignored; the page already active is shown again (the card
		/// collection shows its first page so).
		/// </summary>
		public void SetActivePage(int activePageId)
		{
			if (activePageId < 0 || activePageId >= PageCount)
			{
				return;
			}

			_activePageId = activePageId;
			ActivePageIdChanged();
			CardsInActivePageChanged(GetCardIndicesInActivePage());
		}

		public void SwitchToNextPage()
		{
			SetActivePage(_activePageId + 1);
		}

		public void SwitchToPreviousPage()
		{
			SetActivePage(_activePageId - 1);
		}

		public bool IsCardIndexInActivePage(int cardIndex)
		{
			return cardIndex >= 0 && cardIndex < _cardCount && GetPageIdForCardIndex(cardIndex) == _activePageId;
		}

		public int GetPageIdForCardIndex(int cardIndex)
		{
			return cardIndex / CardsPerPage;
		}

		/// <summary>
		/// The last page may hold fewer cards than CardsPerPage.
		/// </summary>
		public int[] GetCardIndicesInActivePage()
		{
			int first = _activePageId * CardsPerPage;
			int count = Math.Max(0, Math.Min(CardsPerPage, _cardCount - first));
			int[] indices = new int[count];
			for (int i = 0; i < count; i++)
			{
				indices[i] = first + i;
			}
			return indices;
		}
	}
}
