/*
 * A bare label object carrying Text, FontController and CurrencyInventoryLabel is pointed at
 * currency 2 of a fresh wallet. The test checks that the label shows that currency's balance,
 * ignores gains in other currencies, and stops following the wallet once its object is inactive.
 */
using Belsavel.Currency;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The balance label of the card select screen, as the view points it at the room's currency.
	/// </summary>
	public class CurrencyLabelTests
	{
		[Fact]
		public void LabelShowsTheBalanceOfItsCurrencyAndFollowsItsChanges()
		{
			Engine.Reset();
			var wallet = new CurrencyManager();
			CurrencyManagerFactory.SetCurrencyManager(wallet);
			wallet.GainCurrency(new GameCurrencyAmount(2, 1200));
			var labelObject = new GameObject("CurrencyLabel");
			labelObject.AddComponent<Text>();
			FontController text = labelObject.AddComponent<FontController>();
			CurrencyInventoryLabel label = labelObject.AddComponent<CurrencyInventoryLabel>();

			label.CurrencyId = 2;
			// "n0" uses the current culture's group separator, so the expected text is formatted
			// the same way rather than written as a literal.
			Assert.Equal((1200).ToString("n0"), text.text);

			wallet.GainCurrency(new GameCurrencyAmount(3, 5));
			wallet.GainCurrency(new GameCurrencyAmount(2, 300));
			Assert.Equal((1500).ToString("n0"), text.text);

			labelObject.SetActive(false);
			wallet.GainCurrency(new GameCurrencyAmount(2, 100));
			// The wallet now holds 1,600, but the inactive label still shows 1,500.
			Assert.Equal((1500).ToString("n0"), text.text);
		}
	}
}
