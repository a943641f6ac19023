using System;
using System.Linq;
using System.Reflection;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class AutoDaubOverlayTests
	{
		/// <summary>As the game starts, the auto-daub overlay shows only on the card that daubs alone.</summary>
		[Fact]
		public void AsTheGameStartsOnlyTheAutoDaubedCardsOverlayShows()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
				// The room and wallet of AutoDaubTests: auto daub offered at 4 favor a card.
				AutoDaubTests.OfferAutoDaub(events.gameContext);
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
				cardSelect.HandleCardTapped(3);
				Engine.Run(10);
				AutoDaubView picker = UnityEngine.Object.FindObjectOfType<AutoDaubView>();
				picker.OnValueChanged(0f);
				picker.OnSelectAutoDaub();
				for (int i = 0; i < 300 && !roomIn("RaceForBingo"); i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}

				BingoAutoDaubView[] overlays = UnityEngine.Object.FindObjectsOfType<BingoAutoDaubView>();
				Assert.Equal(3, overlays.Length);
				Assert.Single(overlays, overlay => overlay.transform.Find("Content").gameObject.activeSelf);
			});
		}
	}
}
