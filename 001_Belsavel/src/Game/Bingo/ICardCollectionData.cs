namespace Belsavel.Game.Bingo {
	public interface ICardCollectionData {
		event BingoCardControllerTileEvent TileCorrectlyDaubed;   // fired when a card is daubed
		event System.Action ActivePageUpdated;                        // fired when we change the active page

		int CardCount { get; }          // the number of cards to play

		int[] GetCardIndices();                 // all of the card indices
		bool IsCardIndexInActivePage(int cardIndex);        // true if the card index is in the active page
		/// <summary>
		/// Look cards up by the indices GetCardIndices returns, not by assuming 0 to CardCount
		/// minus one.
		/// </summary>
		IBingoCardController GetCardForIndex(int index);    // the card controller associated with this index
	}
}
