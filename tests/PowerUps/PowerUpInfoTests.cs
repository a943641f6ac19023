/*
 * Walks a started app from the lobby into the power-up store and then its info dialog. It checks
 * that one item view per power-up shows that power-up's name and description, in order. It then
 * closes the dialog and checks that no exception was logged, no item view is left, and the store
 * view is still open.
 */
using System.Collections.Generic;
using System.Linq;
using Belsavel.Game;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PowerUps
{
	public class PowerUpInfoTests
	{
		[Fact]
		public void TheStoresInfoDialogListsEachPowerUpByNameAndWhatItDoesAndDropsThemOnClose()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/PowerUps", 5);
				app.Press("PowerUpStoreDialog/Info", 5);
				var items = Object.FindObjectsOfType<PowerUpInfoItemView>();
				Assert.Equal(new[] { "Crystal ball", "Free daub", "Chest" }, items.Select(i => i.transform.Find("Name").GetComponent<FontController>().text));
				Assert.Equal(new[] { "Shows the next 3 balls before they are called.", "Daubs 2 numbers on your cards for free.", "Puts 3 chests on one of your cards." },
					items.Select(i => i.transform.Find("Description").GetComponent<FontController>().text));

				var errors = new List<string>();
				// Only exception-level log lines are collected, and only while the close button is
				// pressed, so ordinary logging and the earlier steps cannot fail the test.
				Application.LogCallback log = (line, stack, type) => { if (type == LogType.Exception) errors.Add(line); };
				Application.logMessageReceived += log;
				app.Press("PowerUpInfoDialog/CloseButton", 5);
				Application.logMessageReceived -= log;
				Assert.Empty(errors);
				// No item view survives the close, while the store dialog underneath remains.
				Assert.Empty(Object.FindObjectsOfType<PowerUpInfoItemView>());
				Assert.NotNull(Object.FindObjectOfType<PowerUpStoreView>());
			}
		}
	}
}
