/*
 * Five cards paged two at a time end on a last page holding only card 4. Another switch from that
 * page raises no change event at all.
 */
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	public class CardCollectionPagingModelTests
	{
		[Fact]
		public void PagesSplitTheCardsInIndexOrder()
		{
			var paging = new CardCollectionPagingModel(5, 2);
			int[] shown = null;
			paging.CardsInActivePageChanged += cards => shown = cards;

			Assert.True(paging.HasMultiplePages);
			paging.SwitchToNextPage();
			paging.SwitchToNextPage();
			Assert.Equal(new[] { 4 }, shown);
			Assert.True(paging.IsCardIndexInActivePage(4));

			shown = null;
			paging.SwitchToNextPage();
			Assert.Null(shown);
		}
	}
}
