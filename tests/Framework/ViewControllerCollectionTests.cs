/*
 * Checks that ViewControllerCollection sizes itself to the delegate's PoolCount on each Refresh.
 * Going from 3 to 2, it first makes and presents three rows. It then dismisses the third row and
 * refreshes and reconfigures the two it keeps.
 */
using System.Collections.Generic;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class ViewControllerCollectionTests
	{
		class Row : IViewControllerCollectionElement
		{
			public int index, refreshed;
			public bool presented, dismissed;
			public void Present() { presented = true; }
			public void Refresh() { refreshed++; }
			public void Dismiss() { dismissed = true; }
		}

		class Rows : IViewControllerCollectionDelegate<Row>
		{
			public int PoolCount { get; set; }
			public Row MakeViewController(int index) { return new Row { index = index }; }
			public void ConfigureViewController(Row viewController, int index) { viewController.index = index; }
		}

		[Fact]
		public void RefreshMakesPresentsAndDropsRowsToMatchTheDelegatesCount()
		{
			var rows = new Rows { PoolCount = 3 };
			var collection = new ViewControllerCollection<Row>(rows);

			collection.Refresh();
			// Copied before the second Refresh so the dismissed third row can still be inspected
			// afterwards.
			var made = new List<Row>(collection);
			rows.PoolCount = 2;
			collection.Refresh();

			Assert.Equal(3, made.Count);
			Assert.All(made, row => Assert.True(row.presented));
			Assert.Equal(2, collection.Count);
			Assert.True(made[2].dismissed);
			Assert.Equal(1, made[0].refreshed);
			Assert.Equal(1, made[1].index);
		}
	}
}
