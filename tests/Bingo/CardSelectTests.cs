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
				var asked = new List<string>();
				Application.LogCallback onLog = (message, stack, type) => asked.Add(message);
				Application.logMessageReceived += onLog;
				try
				{
					// One card costs 10 coins; the player holds 5.
					cardSelect.HandleCardTapped(1);
					Engine.Run(30, 0.1f);
				}
				finally
				{
					Application.logMessageReceived -= onLog;
				}

				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
				Assert.Equal(0, roomAnimator.GetInteger(BingoRoomController.kCardCountParameter));
				Assert.Equal(5, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(RoomRound.kCoins).Amount);
				// The coin store is asked for (its dialog's prefab is not among the resources here).
				Assert.Contains(asked, message => message.Contains("CurrencyStoreDialog"));
			});
		}
	}
}
