/*
 * Drives the started app end to end. It closes the start dialogs, opens a room, and buys the card
 * costing 10. It waits up to 400 frames for the RaceForBingo animator state, then steps 0.1 s
 * frames until a number on card 0 is called. Pressing bingo then is too early, so the lockout must
 * show, block daubs for the seed's delay, and then release the card.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>The card's lockout overlay after a bingo called too early, from the start with the project's seed.</summary>
	public class BingoLockoutTests
	{
		[Fact]
		public void AnEarlyBingoLocksTheCardForTheSeedsDelaySoTapsDaubNothingUntilItUnlocks()
		{
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				app.Press("LobbyRoomView/PlayButton");
				app.PressCardCosting("10");
				var room = (BingoRoomController)ApplicationController.Instance.BingoRoomController;
				Assert.True(app.FramesUntil(() => room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("RaceForBingo"), 400));
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				// At most 300 frames of 0.1 s, which is 30 s of game time.
				for (int i = 0; i < 300 && !card.Numbers.Any(card.IsNumberCalled); i++)
					Engine.Run(1, 0.1f);
				GameObject content = room.GetComponentInChildren<BingoLockoutView>(true).transform.Find("Content").gameObject;

				app.Press("BingoButtonSingleView");

				// The seed's 3000 ms.
				Assert.True(content.activeSelf);
				// Either 3 or 2 is accepted, since part of a second may already have passed by the
				// time the label is read.
				Assert.Contains(content.transform.Find("Time").GetComponent<FontController>().text, new[] { TimeUtils.TimerFromSeconds(3), TimeUtils.TimerFromSeconds(2) });
				int taps = app.TapCalledNumbers(room);
				Assert.True(taps > 0);
				// A second round finds the same number of called tiles to tap, so nothing was
				// daubed during the lockout.
				Assert.Equal(taps, app.TapCalledNumbers(room));
				// 30 frames of 0.1 s make 3 s, the length of the seed's delay.
				Engine.Run(30, 0.1f);
				Assert.False(content.activeSelf);
				Assert.True(app.TapCalledNumbers(room) > 0);
				// After the unlock, the first round daubs the called numbers, leaving none for the
				// second round.
				Assert.Equal(0, app.TapCalledNumbers(room));
			}
		}
	}
}
