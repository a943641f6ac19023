/*
 * Checks that currency costs merge amounts of one currency and that a wallet amount never spends
 * more than it holds. It then checks that ItemFactory serves items from a registered list and
 * returns the registered null object for unknown ids. ItemFactory registrations are static, so
 * they outlast this test.
 */
using Belsavel.Currency;
using Belsavel.Game.Items;
using Belsavel.Items;
using Xunit;

namespace Belsavel.Tests.Features
{
	public class CurrencyAndItemsTests
	{
		[Fact]
		public void A_cost_sums_amounts_of_the_same_currency_and_an_amount_spends_only_what_it_holds()
		{
			// 30 and 20 of currency 1 merge into one amount of 50, which doubles to 100. The
			// wallet of 150 keeps 50 after one spend and refuses a second. It refuses currency 2
			// outright, and its amount stays unchanged.
			ICurrencyCost cost = new GameCurrencyCost(1, 30).AddCost(new GameCurrencyCost(1, 20)).MultiplyCost(2);
			var wallet = new GameCurrencyAmount(1, 150);

			Assert.Single(cost.CurrencyAmounts);
			Assert.True(wallet.Spend(cost.GetCurrencyAmount(1)));
			Assert.Equal(50, wallet.Amount);
			Assert.False(wallet.Spend(cost.GetCurrencyAmount(1)));
			Assert.False(wallet.Spend(new GameCurrencyAmount(2, 1)));
			Assert.Equal(50, wallet.Amount);
		}

		class AppItems : IItemList<IAppItem>
		{
			public System.Collections.Generic.List<IAppItem> Items { get; set; }
			public IAppItem LoadById(int itemId) { return Items.Find(i => i.Item.ItemId == itemId); }
			public bool IsValid(int itemId) { return Items.Exists(i => i.Item.ItemId == itemId); }
		}

		[Fact]
		public void ItemFactory_finds_a_registered_item_and_falls_back_to_the_null_item()
		{
			var message = new Belsavel.Game.AppItemMessage();
			message.baseItem = new ItemMessage();
			message.baseItem.itemId = 7;
			message.currencyRewardGroup = new GameCurrencyAmountGroupMessage(3, 40);
			ItemFactory.RegisterItemList<IAppItem>(new AppItems { Items = new System.Collections.Generic.List<IAppItem> { new AppItem(message) } });
			ItemFactory.RegisterNullObject<IAppItem>(NullAppItem.Instance);

			Assert.Equal(40, ItemFactory.LoadById<IAppItem>(7).CurrencyReward.GetSingularCurrencyAmount().Amount);
			Assert.False(ItemFactory.IsValid<IAppItem>(8));
			Assert.Same(NullAppItem.Instance, ItemFactory.LoadById<IAppItem>(8));
			// The message sets no cost, so the item reports the null cost instance.
			Assert.Same(NullCurrencyCost.Instance, ItemFactory.LoadById<IAppItem>(7).CurrencyCost);
		}
	}
}
