using System.Linq;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class BingoHintTests
	{
		/// <summary>
		/// For a player at or below the hint level, the bingo button of a card that can bingo shows
		/// its hint once a rival's bingo leaves less than the given share of the bingos: with 30 %
		/// and three bingos, not at one of three left (33 %) though the card can bingo, but at none.
		/// </summary>
		[Fact]
		public void ACardThatCanBingoIsHintedOnceTheBingosLeftFallBelowTheShare()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				// The server's game has three rival bingos, at 40, 55 and 70 s; the player is at level 5.
				AppConstantsMessage constants = AppConstants.Instance.Data;
				constants.bingoHintsMaxLevel = 5;
				constants.bingoHintsStartsAtRemainingPercentage = 30;
				try
				{
					RoomRound.StartOneCardGame(appController, room);
					Engine.Run(2, 0.1f);
					IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
					GameObject hint = Assert.Single(Object.FindObjectsOfType<BingoButtonView>()).transform.Find("Hints").gameObject;
					FontController bingosLeft = Assert.Single(Object.FindObjectsOfType<SimulatedPlayersView>()).transform.Find("BingoLeft/Count").GetComponent<FontController>();
					bool couldBingoWithOneLeft = false;
					for (int i = 0; i < 900 && !hint.activeSelf; i++)
					{
						Engine.Run(1, 0.1f);
						couldBingoWithOneLeft |= bingosLeft.text == "1" && card.CanBingo();
						foreach (int number in card.Numbers.Where(n => card.IsNumberCalled(n) && !card.IsTileDaubed(n)).ToArray())
							card.DaubTile(number);
					}

					Assert.True(couldBingoWithOneLeft);
					Assert.True(hint.activeSelf);
					Assert.Equal("0", bingosLeft.text);
				}
				finally
				{
					constants.bingoHintsMaxLevel = 0;
					constants.bingoHintsStartsAtRemainingPercentage = 0;
				}
			});
		}
	}
}
