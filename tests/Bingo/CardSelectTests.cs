/*
 * These tests drive a running app to the room's card select screen. Each one pushes game-context
 * messages through RoomRound and then checks what the picker does: item prices and locks, paying
 * and starting a game, repricing by the energy bet stepper, and a confirmation step near a flash
 * bracket's end. Room builds the room list message the tests push. ShownItems runs frames until
 * the picker's items are active. Text reads a FontController label by its child path. Currency
 * effects are checked against the wallet behind CurrencyManagerFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tournament;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>Choosing cards on the room's card select screen (RoomRound's app and room).</summary>
	public class CardSelectTests
	{
		/// <summary>Room 7 of the round with these card counts and coin prices (and the given game type and rewards).</summary>
		static RoomListMessage Room(int[] cardCounts, int[] prices, int gameTypeId = 1, RoomRewardMessage reward = null)
		{
			// cardCostMessages pairs cardCounts[i] with prices[i] by position, so prices must be
			// at least as long as cardCounts. For example, counts {1, 2} with prices {10, 20} mean
			// one card for 10 coins and two cards for 20.
			return new RoomListMessage { values = new[] { new RoomMessage { roomId = RoomRound.kRoom, worldId = 1, gameTypeId = gameTypeId, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
				instantBoostStartingCurrencyCostGroup = new GameCurrencyAmountGroupMessage(RoomRound.kCoins, 5), instantBoostFavorCostIncrement = 3, roomReward = reward,
				cardCostMessages = cardCounts.Select((count, i) => new CardCostMessage { cardCount = count, currencyCostGroup = new GameCurrencyAmountGroupMessage(RoomRound.kCoins, prices[i]) }).ToArray() } } };
		}

		/// <summary>The items of the shown card picker, in order, once all have loaded.</summary>
		static CardSelectItemView[] ShownItems(int count)
		{
			CardSelectItemView[] items = null;
			// This waits at most 50 single frames and stops as soon as count active items are
			// found. If more than count are active, the Assert.Equal below fails.
			for (int i = 0; i < 50 && (items == null || items.Length < count); i++)
			{
				Engine.Run(1);
				// The items are ordered by GameObject name, so index 0 is the first name and not
				// necessarily the left-most item on screen.
				items = UnityEngine.Object.FindObjectsOfType<CardSelectItemView>().Where(item => item.gameObject.activeInHierarchy).OrderBy(item => item.name).ToArray();
			}
			Assert.Equal(count, items.Length);
			return items;
		}

		static string Text(Component view, string path)
		{
			// A wrong path makes Find return null, and the test then fails with a null reference
			// rather than an assertion.
			return view.transform.Find(path).GetComponent<FontController>().text;
		}

		[Fact]
		public void AnItemTappedOnTheShownPickerStartsTheGameWithThatManyCardsAndPaysTheirPrice()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				// The schedule's only entry maps 1 to 3. That is what leaves the four-card item
				// locked while the one- to three-card items stay open.
				var caps = new CardCapScheduleMessage { cardCapSchedule = new IntToIntDictionaryMessage() };
				caps.cardCapSchedule.data[1] = 3;
				// Keys and messages are paired by position, so "CardCapSchedule" goes with caps
				// and "RoomList" goes with the room.
				RoomRound.Push(events.gameContext, new[] { "CardCapSchedule", "RoomList" }, caps, Room(new[] { 1, 2, 3, 4 }, new[] { 10, 20, 150, 40 }));
				appController.GoToBingoRoom(RoomRound.kRoom);

				// The picker shows in the first round: one item per card count with its price; four
				// cards are above the player's cap.
				CardSelectItemView[] items = ShownItems(4);
				Assert.Equal(new[] { "10", "20", "150", "40" }, items.Select(item => Text(item, "Tray/Cost")).ToArray());
				Assert.Equal(new[] { false, false, false, true }, items.Select(item => item.transform.Find("Locked").gameObject.activeSelf).ToArray());
				// Three cards cost more than the player's 100 coins: the coin store opens and no game
				// starts.
				items[2].OnTapCardItem();
				Engine.Run(30, 0.1f);
				Assert.NotNull(UnityEngine.Object.FindObjectOfType<Belsavel.Game.CurrencyShop.CurrencyStoreView>());
				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));

				// The two-card item costs 20 coins, so 100 − 20 = 80 coins remain, which the
				// wallet check below expects.
				items[1].OnTapCardItem();
				// This polls up to 300 times, sleeping 20 ms between single frames, until the room
				// animator reaches RaceForBingo. The assertion after the loop fails if it never
				// does.
				for (int i = 0; i < 300 && !roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("RaceForBingo"); i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}

				Assert.True(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("RaceForBingo"));
				Assert.Equal(2, room.BingoGame.CardCollection.CardCount);
				Assert.Equal(80, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(RoomRound.kCoins).Amount);
				// Once the game starts, no card select view may remain active anywhere in the
				// hierarchy.
				Assert.DoesNotContain(UnityEngine.Object.FindObjectsOfType<CardSelectView>(), view => view.gameObject.activeInHierarchy);
			});
		}

		/// <summary>The rows of the shown high-stakes table, top first: wins needed and reward.</summary>
		static string[] TableRows()
		{
			// Only active rows count. Each row is written as "name wins reward", so the expected
			// strings also check which prefab each row uses.
			Transform rows = UnityEngine.Object.FindObjectOfType<HighStakesInfoHUDView>().ItemContainer.transform;
			var texts = new List<string>();
			for (int i = 0; i < rows.childCount; i++)
				if (rows.GetChild(i).gameObject.activeSelf)
					texts.Add(rows.GetChild(i).name + " " + Text(rows.GetChild(i), "Wins") + " " + Text(rows.GetChild(i), "Reward"));
			return texts.ToArray();
		}

		[Fact]
		public void InAnEnergyBettingRoomTheBetStepperRepricesTheCardsAndRedrawsTheHighStakesTable()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				var strings = new AppStringsMessage();
				// These formats make a row's wins read as one number ("3") or as a range ("1-2").
				strings.data = new Dictionary<string, string> { { "HIGH_STAKES:INFO:WINS_TEXT", "{0}" }, { "HIGH_STAKES:INFO:WINS_RANGE_TEXT", "{0}-{1}" } };
				var reward = new RoomRewardMessage { energyBetPayoutMultipliers = new IntToIntDictionaryMessage() };
				// Payout multipliers by wins are 1→2, 3→5, 4→10, 6→20 and 8→50. Each key covers
				// the wins up to the next key, and the last key gets the mega bingo row. At bet 4
				// the rows read 1-2 8, 3 20, 4-5 40, 6-7 80 and 8 200, which is multiplier × bet.
				reward.energyBetPayoutMultipliers.data[1] = 2;
				reward.energyBetPayoutMultipliers.data[3] = 5;
				reward.energyBetPayoutMultipliers.data[4] = 10;
				reward.energyBetPayoutMultipliers.data[6] = 20;
				reward.energyBetPayoutMultipliers.data[8] = 50;
				// The game type bets 2 to 10 tickets a card; a player without tickets starts at 4.
				RoomRound.Push(events.gameContext, new[] { "AppStrings", "GameTypeList", "RoomList" }, strings,
					new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "HighStakes", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5,
						energyBetPerCardMin = 2, energyBetPerCardMax = 10, energyBetPerCardDefault = 4 } } },
					Room(new[] { 1, 2 }, new[] { 10, 20 }, 1, reward));
				appController.GoToBingoRoom(RoomRound.kRoom);

				CardSelectItemView[] items = ShownItems(2);
				CardSelectView picker = UnityEngine.Object.FindObjectOfType<CardSelectView>();
				Assert.Equal("CardPickerHighStakeDialog", picker.name);
				Assert.Equal("4", Text(picker, "BetStepper"));
				// Card costs follow the bet and not the coin prices 10 and 20: 4 × 1 card = 4 and
				// 4 × 2 cards = 8.
				Assert.Equal(new[] { "4", "8" }, items.Select(item => Text(item, "Tray/Cost")).ToArray());
				Assert.Equal(new[] { "HighStakesInfoItemView 1-2 8", "HighStakesInfoItemView 3 20", "HighStakesInfoItemView 4-5 40", "HighStakesInfoItemView 6-7 80", "HighStakesInfoMegaBingoItemView 8 200" }, TableRows());

				// Moving the stepper to 6 reprices the items to 6 and 12. It also rescales every
				// table reward, for example 2 × 6 = 12 and 50 × 6 = 300.
				picker.OnHighStakesStepperValueChanged(6f);

				Assert.Equal(new[] { "6", "12" }, items.Select(item => Text(item, "Tray/Cost")).ToArray());
				Assert.Equal(new[] { "HighStakesInfoItemView 1-2 12", "HighStakesInfoItemView 3 30", "HighStakesInfoItemView 4-5 60", "HighStakesInfoItemView 6-7 120", "HighStakesInfoMegaBingoItemView 8 300" }, TableRows());
			});
		}

		[Fact]
		public void NearTheEndOfAFlashBracketAPickAsksFirstAndOnlyContinueStartsTheGame()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				Animator roomAnimator = room.GetComponent<Animator>();
				GameContextController store = events.gameContext;
				// Flash bracket 4 of room 7 ends in 30 s, within its 60 s almost-over time.
				long now = TimeUtils.Now;
				// With endTime now + 30 and almostExpiredBeforeGameTime 60, the 30 seconds left
				// fall inside the almost-over window. bracketEndTimes holds one end already past
				// and one still to come.
				RoomRound.Push(store, new[] { "UserFlashTournamentData" }, new UserFlashTournamentDataMessage { bracketId = 4, roomId = RoomRound.kRoom, tournamentGroupId = 9,
					endTime = now + 30, bracketEndTimes = new List<int> { (int)now - 10, (int)now + 30 }, almostExpiredBeforeGameTime = 60, currentMatchNumber = 1 });
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);
				// The room is the bracket's (as entering from a flash tournament world sets it).
				room.SetTournamentId(new TournamentId(null, 4));
				// The controller is read from the private field "_cardSelectViewPresenter" through
				// reflection. If that field is renamed, GetField returns null and the test fails
				// here.
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);

				cardSelect.HandleCardTapped(1);
				Engine.Run(2);
				MessageView message = UnityEngine.Object.FindObjectOfType<MessageView>();
				// This is captured before the dialog is answered, to show the room held in
				// CardSelect while the question was up.
				bool waited = roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect");
				// Pressing the first button of the two-action dialog lets the game start, so the
				// room then leaves CardSelect.
				message.OnFirstButtonPressed();
				Engine.Run(2);

				Assert.StartsWith("MessageTwoActionsDialog", message.name);
				Assert.True(waited);
				Assert.False(roomAnimator.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			});
		}
	}
}
