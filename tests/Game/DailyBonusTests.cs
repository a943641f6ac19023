using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.ChangeEvents;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class DailyBonusTests
	{
		[Fact]
		public void TheDueBonusShowsAtTheStartAndClaimingPaysTheTicketsAndTellsTheServer()
		{
			using (var app = new StartedApp())
			{
				DailyBonusView dialog = Object.FindObjectOfType<DailyBonusView>();
				Assert.NotNull(dialog);
				int bonus = int.Parse(dialog.transform.Find("Reward/Amount").GetComponent<FontController>().text);
				ICurrencyAmount tickets = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(AppConstants.Instance.TicketsCurrencyId);
				long before = tickets.Amount;
				long claimed = TimeUtils.Now;

				app.Press("DailyBonusDialog/ClaimButton");

				Assert.Equal(before + bonus, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(AppConstants.Instance.TicketsCurrencyId).Amount);
				Assert.Single(ChangeEventController.Instance.ChangeEvents.ToArray().OfType<ClaimDailyBonusChangeEventMessage>());
				Assert.InRange(AppUserInfo.Instance.PrevSpecialBonusTime, claimed, TimeUtils.Now);
			}
		}
	}
}
