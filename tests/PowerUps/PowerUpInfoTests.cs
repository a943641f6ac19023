using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.PowerUps;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PowerUps
{
	public class PowerUpInfoTests
	{
		[Fact]
		public void TheInfoDialogListsEachPowerUpWithItsNameAndDescriptionAndDropsThemOnClose()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				var strings = new AppStringsMessage();
				strings.data = new Dictionary<string, string> { { "POWERUP:DAUB", "Daubs a tile" }, { "POWERUP:COINS", "Gives coins" } };
				var context = new GameContextMessage();
				context.keys = new[] { "PowerUps", "AppStrings" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(new PowerUpListMessage { values = new[]
					{
						new PowerUpMessage { powerUpId = 1, itemId = 101, name = "Daub", descriptionKey = "POWERUP:DAUB", storeThumbnail = "daub_store" },
						new PowerUpMessage { powerUpId = 2, itemId = 102, name = "Coins", descriptionKey = "POWERUP:COINS", storeThumbnail = "coins_store" },
					} }),
					new SelfDescribingProtobufMessage(strings),
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				// The pre-login init reads the shipped asset manifests, which the list items load by.
				AssetManager.Instance.InitializeBeforeLogin();

				PowerUpInfoViewController.Present(new PowerUpInfoViewController(), ViewPresentation.Immediate);
				Engine.Run(5);

				PowerUpInfoView dialog = Assert.Single(app.canvas.GetComponentsInChildren<PowerUpInfoView>());
				var items = dialog.GetComponentsInChildren<PowerUpInfoItemView>();
				Assert.Equal(new[] { "Daub", "Coins" }, items.Select(i => i.transform.Find("Name").GetComponent<FontController>().text));
				Assert.Equal(new[] { "Daubs a tile", "Gives coins" }, items.Select(i => i.transform.Find("Description").GetComponent<FontController>().text));

				dialog.GetComponent<Dialog>().Hide();
				Engine.Run(2);
				Assert.Empty(app.canvas.GetComponentsInChildren<PowerUpInfoItemView>(true));
				Assert.False(ViewPresentationManager.Instance.IsPresenting());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
