using System;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.PostGame
{
	/// <summary>
	/// The results dialog a room shows after a round (PostBingoRewardDialog and its Animator graph),
	/// driven through a real round of the room.
	/// </summary>
	public class PostGameRewardTests
	{
		/// <summary>The room's payouts, as the server sends them with the room list.</summary>
		static void PayTheRoom(GameContextController store)
		{
			RoomListMessage rooms = RoomList.Instance.Data;
			var multipliers = new IntToIntDictionaryMessage();
			multipliers.data[1] = 2;
			rooms.values[0].roomReward = new RoomRewardMessage { experiencePerValidDaub = 1, cashPerValidDaub = 2, cashPerBingoedWinPattern = 20, energyBetPayoutMultipliers = multipliers };
			RoomRound.Push(store, new[] { "RoomList" }, rooms);
		}

		/// <summary>As the pre-login initializables start it: the shipped manifests, for the pooled prefabs loaded by key.</summary>
		static void StartAssets()
		{
			AssetManager.Instance.InitializeBeforeLogin();
			for (int i = 0; i < 100 && !AssetManager.Instance.IsInitialized; i++)
				Engine.Run(1);
		}

		/// <summary>Plays the one card to a bingo and waits for the results.</summary>
		static void PlayToTheResults(ApplicationController appController, BingoRoomController room, Action<IBingoCardController> beforeBingo = null)
		{
			Animator roomAnimator = room.GetComponent<Animator>();
			RoomRound.StartOneCardGame(appController, room);
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
			if (beforeBingo != null)
				beforeBingo(card);
			for (int i = 0; i < 900 && !card.CanBingo(); i++)
			{
				Engine.Run(1, 0.1f);
				foreach (int number in card.Numbers.ToArray())
					if (card.IsNumberCalled(number) && !card.IsTileDaubed(number))
						card.DaubTile(number);
			}
			card.Bingo();
			for (int i = 0; i < 60 && UnityEngine.Object.FindObjectOfType<PostGameRewardView>() == null; i++)
				Engine.Run(1, 0.1f);
			Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("PostGame"));
		}

		static string Label(Component root, string path)
		{
			return root.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void TheResultsShowTheRewardsAndContinueGoesOnToTheNextGame()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				StartAssets();
				PayTheRoom(events.gameContext);
				PlayToTheResults(appController, room);
				Engine.Run(5, 0.1f);

				PostGameRewardView results = UnityEngine.Object.FindObjectOfType<PostGameRewardView>();
				Assert.NotNull(results);
				Assert.Equal("1", Label(results, "Middle/Bingos"));
				// With a bingo the rows count up from +0 as the rewards fly into them.
				Func<string[]> rows = () => results.transform.Find("Rewards").GetComponentsInChildren<PostGameRewardItemView>().Select(row => Label(row, "Amount")).ToArray();
				Assert.Contains("+0", rows());
				Engine.Run(30, 0.1f);
				long cash = CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(SharedConstants.Instance.CashCurrencyId).Amount;
				Assert.True(cash > 0);
				Assert.Contains("+" + cash, rows());
				Assert.DoesNotContain("+0", rows());

				results.HandleContinueButtonPressed();
				Engine.Run(5, 0.1f);

				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
				Assert.False(results.gameObject.activeInHierarchy);
			});
		}
	}
}
