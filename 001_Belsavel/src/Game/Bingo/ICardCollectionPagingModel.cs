namespace Belsavel.Game.Bingo {
	/// <summary>
	/// Paging state for the card collection; page changes and card-set changes are reported by
	/// separate events.
	/// </summary>
	public interface ICardCollectionPagingModel {
		event System.Action ActivePageIdChanged;                        // fired when the active page has changed
		event System.Action<int[]> CardsInActivePageChanged;               // fired when the cards in the active page has changed

		int CardsPerPage { get; }                   // the number of cards to show on each page
		bool HasMultiplePages { get; }              // true if we have multiple pages

		/// <summary>
		/// Takes a page id, and GetPageIdForCardIndex gives the page a card sits on.
		/// </summary>
		void SetActivePage(int activePageId);       // update the active page
		void SwitchToNextPage();                    // advance to the next page (if we have one, ignored if not)
		void SwitchToPreviousPage();                // jump to the previous page (if we have one, ignored if not)
		bool IsCardIndexInActivePage(int cardIndex);        // true if the card at this index is in the active page
		int GetPageIdForCardIndex(int cardIndex);  // returns what page a card is on
	}
}
