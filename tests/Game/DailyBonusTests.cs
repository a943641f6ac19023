using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class DailyBonusTests
	{
		[Fact]
		public void TheDueBonusShowsInTheLobbyAndClaimingPaysTheTicketsAndTellsTheServer()
		{
			var constants = new AppConstantsMessage();
			constants.ticketsCurrencyId = 4;
			constants.initialDailyBonus = 500;
			constants.dailyBonusInterval = 1000;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				app.Start();
				DailyBonusView dialog = Assert.Single(app.canvas.GetComponentsInChildren<DailyBonusView>());
				Assert.Equal("500", dialog.transform.Find("Reward/Amount").GetComponent<FontController>().text);

				long claimed = TimeUtils.Now;
				dialog.OnClaimTapped();
				Engine.Run(2);

				Assert.Equal(500, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(4).Amount);
				Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<ClaimDailyBonusChangeEventMessage>());
				Assert.InRange(AppUserInfo.Instance.PrevSpecialBonusTime, claimed, TimeUtils.Now);
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
