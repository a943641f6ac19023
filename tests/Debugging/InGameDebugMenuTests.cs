using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Host;
using Belsavel.UI;
using Belsavel.Tests.Start;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Debugging
{
	public class InGameDebugMenuTests
	{
		/// <summary>
		/// In a debug build that has started up to the lobby, G opens the debug menu on the main
		/// canvas with a toggle per page, the console first, showing the log since start-up and
		/// each new line (on a copy of the page's prefab); a tap on a toggle opens its page, the
		/// user-level page's Apply sets the player's level, the currency page's the amount of the
		/// currency chosen in its dropdown; G again closes the menu.
		/// </summary>
		[Fact]
		public void AfterStartUpGOpensTheDebugMenuOnTheConsoleOfTheLogItsPagesOpenOnTheirTogglesAndGClosesIt()
		{
			using (var app = new StartedApp())
			{
				app.Key("G", 1);
				Debug.Log("menu open");
				app.Frames(1);

				InGameDebugMenu menu = Assert.Single(Object.FindObjectsOfType<InGameDebugMenu>());
				Assert.Same(ViewManagerRegistry.MainViewManager.transform, menu.transform.parent);
				var toggles = menu.GetComponentsInChildren<InGameDebugMenuItemToggle>();
				Assert.Equal("Console Log", toggles[0].Item.Name);
				Assert.True(toggles[0].transform.Find("On").gameObject.activeSelf);
				Assert.Equal(9, toggles.Select(t => t.Item.Name).Distinct().Count());
				Transform page = menu.transform.Find("Page/VisualLogger");
				Assert.NotSame(Resources.Load<GameObject>("VisualLogger"), page.gameObject);
				string log = page.Find("Log").GetComponent<Text>().text;
				Assert.Contains("menu open", log);
				Assert.True(log.IndexOf("menu open") > 0);

				foreach (InGameDebugMenuItemToggle toggle in toggles.Reverse())
				{
					app.Press(UserInput.ShownPath(toggle.transform), 1);
					Assert.True(toggle.transform.Find("On").gameObject.activeSelf, toggle.Item.Name);
				}
				Assert.Equal(9, menu.transform.Find("Page").childCount);
				InGameDebugMenuItemToggle userLevel = toggles.Single(t => t.Item.Name == "User Level");
				app.Press(UserInput.ShownPath(userLevel.transform), 1);
				app.Type("DebugUserLevelView/UserLevelInput", "7");
				app.Press("DebugUserLevelView/ApplyButton");
				Assert.Equal(7, GameContextModel<IUserInfoMessage, UserInfo>.Instance.Level);
				InGameDebugMenuItemToggle currency = toggles.Single(t => t.Item.Name == "Currency");
				app.Press(UserInput.ShownPath(currency.transform), 1);
				app.Choose("DebugCurrencyView/CurrencyDropdown", "2 - Gems");
				app.Type("DebugCurrencyView/AmountInput", "777");
				app.Press("DebugCurrencyView/ApplyButton");
				Assert.Equal(777, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(2).Amount);

				app.Key("G", 1);
				Assert.False(menu.gameObject.activeSelf);
			}
		}
	}
}
