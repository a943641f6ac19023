/*
 * Checks that starting the lobby app registers two display values, experience and the total
 * power-up inventory, that read the player's data and raise OnValueChanged only for their own
 * changes. Game context is pushed through the GameContextController before Start, so the power-up
 * list and item counts are in place when the registry values are made.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.PowerUps;
using Belsavel.Tests.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class AppDisplayValuesTests
	{
		/// <summary>
		/// The app registers the experience and the power-up total as display values: each reads the
		/// player's value and tells its change, experience only for an experience change.
		/// </summary>
		[Fact]
		public void TheAppShowsExperienceAndPowerUpTotalAndTellsOnlyTheirOwnChanges()
		{
			// Experience starts at 40, and a previous bonus time of now with a 1000 interval keeps
			// the daily bonus from falling due at start.
			var app = new LobbyApp(new AppConstantsMessage { dailyBonusInterval = 1000 }, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { experience = 40 }, prevSpecialBonusTime = TimeUtils.Now });
			try
			{
				var context = new GameContextMessage();
				// Power-up 4 is backed by item 40 and the player holds 2 of that item, so the
				// total reads 2.
				context.keys = new[] { "PowerUps", "AppUserItemList" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(new PowerUpListMessage { values = new[] { new PowerUpMessage { powerUpId = 4, itemId = 40 } } }),
					new SelfDescribingProtobufMessage(new AppUserItemListMessage { values = new[] { new AppUserItemAmountMessage { metaItemId = 40, count = 2 } } })
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				IDisplayValue<long> experience = DisplayValueRegistry.GetIDisplayValue<long>(DisplayValueRegistry.kExpKey);
				IDisplayValue<int> powerUps = DisplayValueRegistry.GetIDisplayValue<int>(AppDisplayValueRegistry.kTotalPowerUpInventoryKey);
				var told = new List<string>();
				experience.OnValueChanged += changed => told.Add("experience");
				powerUps.OnValueChanged += changed => told.Add("power-ups");
				Assert.Equal(40, experience.GetDisplayValue());
				Assert.Equal(2, powerUps.GetDisplayValue());

				// The level change comes first and must raise no notice: told gets one experience
				// entry, from the change to 55, and one power-up entry, from collecting power-up
				// 4, which lifts the count from 2 to 3.
				UserInfo.Instance.Level = 2;
				UserInfo.Instance.Experience = 55;
				PowerUpManager.Instance.CollectPowerUp(4);

				Assert.Equal(new[] { "experience", "power-ups" }, told);
				Assert.Equal(55, experience.GetDisplayValue());
				Assert.Equal(3, powerUps.GetDisplayValue());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
