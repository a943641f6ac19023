/*
 * Checks that a due daily bonus in the lobby pays from the server's level schedule: the app starts
 * with a player whose last bonus is past the interval, shows a single DailyBonusView, and claiming
 * it credits the tickets currency.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Tests.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class DailyBonusScheduleTests
	{
		/// <summary>
		/// After the first bonus, a due bonus is the schedule's value for the highest listed level at
		/// or below the player's.
		/// </summary>
		[Fact]
		public void ALaterBonusPaysTheScheduleValueOfTheHighestListedLevelAtOrBelowThePlayers()
		{
			var constants = new AppConstantsMessage { ticketsCurrencyId = 4, initialDailyBonus = 500, dailyBonusInterval = 1000 };
			// A last bonus 2000 back against an interval of 1000 makes a bonus due when the app
			// starts.
			var player = new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage(), prevSpecialBonusTime = TimeUtils.Now - 2000 };
			var app = new LobbyApp(constants, player);
			try
			{
				// The level is set on the same message the context sends, before it is sent, so
				// the player is level 7 when the schedule is read.
				player.baseUserInfoMessage.level = 7;
				var context = new GameContextMessage();
				context.keys = new[] { "UserInfo", "DailyBonusSchedule" };
				context.values = new[]
				{
					new SelfDescribingProtobufMessage(player),
					new SelfDescribingProtobufMessage(new DailyBonusScheduleMessage { keys = new[] { 1, 5, 10 }, values = new[] { 100, 300, 900 } })
				};
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				app.Start();
				DailyBonusView dialog = Assert.Single(app.canvas.GetComponentsInChildren<DailyBonusView>());
				// The schedule keys are 1, 5 and 10, and the highest at or below level 7 is 5, so
				// the amount is 300 rather than the initial 500.
				Assert.Equal("300", dialog.transform.Find("Reward/Amount").GetComponent<FontController>().text);

				dialog.OnClaimTapped();
				// Two frames let the claim finish before the balance of currency 4 is read.
				Engine.Run(2);

				Assert.Equal(300, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(4).Amount);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
