/*
 * Plain value holding card count, grid row and column counts, and cards shown per page.
 */
namespace Belsavel.Game.Bingo {
	public struct BingoCardCollectionViewData {
		public int cardCount;
		public int rowCount;
		public int columnCount;
        public int numberOfCardsShowingPerPage;
	}
}
