using System.Linq;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.InputHandling;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	/// <summary>The side wheel of a game with more cards than a page shows: one tab per card, and the page it turns to.</summary>
	public class CardWheelTests
	{
		/// <summary>The wheel's tabs by card number: whether each shows as selected.</summary>
		static string Selected(WheelView wheel)
		{
			return string.Join(",", wheel.GetComponentsInChildren<WheelTabView>()
				.Where(tab => tab.transform.Find("Selected").gameObject.activeSelf)
				.Select(tab => tab.transform.Find("Number").GetComponent<FontController>().text));
		}

		[Fact]
		public void AGameOfTwoCardsOnePerPageHasATabPerCardAndATapOrSwipeTurnsThePage()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				// One card a page; the room sells two cards at once.
				RoomRound.Push(events.gameContext, new[] { "UserInfo", "RoomList" },
					new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } }, cardsShownPerPage = 1 },
					new RoomListMessage { values = new[] { new RoomMessage { roomId = RoomRound.kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
						cardCostMessages = new[] { new CardCostMessage { cardCount = 2, currencyCostGroup = new GameCurrencyAmountGroupMessage(RoomRound.kCoins, 20) } } } } });
				Animator roomAnimator = room.GetComponent<Animator>();
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
				cardSelect.HandleCardTapped(2);
				for (int i = 0; i < 300 && !roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("RaceForBingo"); i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}
				Engine.Run(2, 0.1f);

				WheelView wheel = Assert.Single(Object.FindObjectsOfType<WheelView>());
				Assert.Equal(new[] { "1", "2" }, wheel.GetComponentsInChildren<WheelTabView>().Select(tab => tab.transform.Find("Number").GetComponent<FontController>().text).OrderBy(n => n));
				Assert.Equal("1", Selected(wheel));

				wheel.GetComponentsInChildren<WheelTabView>().Single(tab => tab.transform.Find("Number").GetComponent<FontController>().text == "2").OnTabTapped();
				Assert.Equal("2", Selected(wheel));

				// A swipe down on the wheel's edge goes back a page.
				wheel.transform.Find("CycleSwipe").GetComponent<SwipeRectHandler>().SwipeEnded.Invoke(new SwipeData(new Vector2(0, 200), new Vector2(0, 100), new Vector2(0, 0)));
				Assert.Equal("1", Selected(wheel));
			});
		}
	}
}
