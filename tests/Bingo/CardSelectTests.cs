using System;
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>Choosing cards on the room's card select screen (BingoRoundTests' app and room).</summary>
	public class CardSelectTests
	{
		[Fact]
		public void CardsThePlayerCannotAffordOpenTheCoinStoreAndNoGameStarts()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				RoomRound.Push(events.gameContext, new[] { "UserGameCurrencyList" },
					new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(RoomRound.kCoins, 5) } });
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
				// One card costs 10 coins; the player holds 5.
				cardSelect.HandleCardTapped(1);
				Engine.Run(30, 0.1f);

				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
				Assert.Equal(0, roomAnimator.GetInteger(BingoRoomController.kCardCountParameter));
				Assert.Equal(5, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(RoomRound.kCoins).Amount);
				Assert.NotNull(UnityEngine.Object.FindObjectOfType<Belsavel.Game.CurrencyShop.CurrencyStoreView>());
			});
		}
	}
}
