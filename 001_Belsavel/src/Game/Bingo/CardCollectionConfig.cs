namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// What a CardCollectionViewController shows: the cards and the paging over them.
	/// </summary>
	public struct CardCollectionConfig
	{
		public ICardCollectionData cardCollectionData;
		public ICardCollectionPagingModel pagingModel;
	}
}
