using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>The card's lockout overlay after a bingo called too early, in RoomRound's room and game.</summary>
	public class BingoLockoutTests
	{
		[Fact]
		public void AnEarlyBingoShowsTheLockoutWithItsSecondsLeftUntilTheCardUnlocks()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				// The world's constants with a 2.5 s lockout.
				RoomRound.Push(events.gameContext, new[] { "AppConstants" },
					new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 2500, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } });
				RoomRound.StartOneCardGame(appController, room);
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				BingoLockoutView lockout = room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<BingoLockoutView>(true).Single();
				GameObject content = lockout.transform.Find("Content").gameObject;
				Assert.False(content.activeSelf);

				card.Bingo();
				Engine.Run(1, 0.1f);

				Assert.True(card.IsLocked);
				Assert.True(content.activeSelf);
				string left = content.transform.Find("Time").GetComponent<FontController>().text;
				Assert.Contains(left, new[] { TimeUtils.TimerFromSeconds(3), TimeUtils.TimerFromSeconds(2) });
				Engine.Run(30, 0.1f);
				Assert.False(card.IsLocked);
				Assert.False(content.activeSelf);
			});
		}
	}
}
