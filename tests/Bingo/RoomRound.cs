using System;
using System.Collections.Generic;
using System.Reflection;
using Belsavel.Core.API;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.BingoEvents;
using Belsavel.Quests;
using Belsavel.Stubs.Server;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The app and room of a round, for the room tests: the program's start (the host's main scene,
	/// the server stand-in on the project's seed) run to the lobby, with the round's world as the
	/// server's data; the server stand-in draws the game.
	/// </summary>
	static class RoomRound
	{
		public const int kCoins = 3;
		public const int kRoom = 7;

		static readonly List<object> _sent = new List<object>();

		public static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
		{
			InApp(body, null, null);
		}

		/// <summary>
		/// The program's start (<see cref="StartedApp"/>: a clean install, the host's main scene, the
		/// server stand-in on the project's seed) run to the lobby; runs the body in the started app,
		/// then quits it.
		/// </summary>
		public static void InStart(Action<ChangeEventController> body)
		{
			using (new StartedApp())
			{
				_sent.Clear();
				StormAPI.APIRequestCallback onSent = (request, response) =>
				{
					if (request.RequestMessage != null && request.RequestMessage.changeEvents != null)
						_sent.AddRange(Array.ConvertAll(request.RequestMessage.changeEvents, e => e.GetContainedMessage()));
				};
				StormAPI.OnAPIRequestSuccess += onSent;
				try
				{
					body(ChangeEventController.Instance);
				}
				finally
				{
					StormAPI.OnAPIRequestSuccess -= onSent;
				}
			}
		}

		/// <summary>
		/// The started app (InStart) with the round's world: join runs first, edit changes the round's
		/// data before it is pushed, extra goes with it under extraKey; then the body, in the app and
		/// its room.
		/// </summary>
		internal static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body, Action<GameContextController> join,
			Action<AppConstantsMessage, AppUserInfoMessage, GameTypeMessage, WinPatternListMessage, RoomMessage> edit, string extraKey = null, ProtobufMessage extra = null)
		{
			InStart(events =>
			{
				if (join != null)
					join(events.gameContext);
				World(events.gameContext, edit, extraKey, extra);
				// The round's cards carry no special tiles but those a test sets.
				BingoGameGenerator.SpecialTiles = null;
				// The round's world has no events: the dialog the seed's event showed at login is closed.
				foreach (ReusableDialog dialog in UnityEngine.Object.FindObjectsOfType<ReusableDialog>())
					dialog.Hide();
				ApplicationController app = ApplicationController.Instance;
				body(events, app, app.GetComponentInChildren<BingoRoomController>());
			});
		}

		/// <summary>The round's world, as the server sends it: one room of 5 rows in world 1, paid in coins the player has 100 of; no events, no quests.</summary>
		static void World(GameContextController store, Action<AppConstantsMessage, AppUserInfoMessage, GameTypeMessage, WinPatternListMessage, RoomMessage> edit,
			string extraKey, ProtobufMessage extra)
		{
			var lines = new List<WinPatternMessage>();
			for (int i = 0; i < 5; i++)
				lines.Add(new WinPatternMessage { winPatternId = i + 1, tileIndices = new[] { i * 5, i * 5 + 1, i * 5 + 2, i * 5 + 3, i * 5 + 4 } });
			var constants = new AppConstantsMessage { sharedConstants = new SharedConstantsMessage(), minimumCountdownTime = 7, maximumCountdownTime = 7, gameInitialDelay = 1, postGameViewDelay = 1, extraBallsMinLevel = 99, autoDaubFeatureMinLevel = 99, defaultWorldId = 1, invalidBingoDelay = 1, powerUpChargeRequiredPerLevel = new[] { 10, 20, 30 } };
			var user = new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { id = 10, level = 5, settings = new UserSettingsMessage { soundSettings = new SoundSettingsMessage() } }, cardsShownPerPage = 4 };
			var gameType = new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5, instantPowerUpPurchaseEnabled = true };
			var patterns = new WinPatternListMessage { bingoStandardWinPatterns = lines.ToArray() };
			var room = new RoomMessage { roomId = kRoom, worldId = 1, gameTypeId = 1, displayName = "Seven", winPatternIds = new[] { 1, 2, 3, 4, 5 },
				instantBoostStartingCurrencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 5), instantBoostFavorCostIncrement = 3,
				cardCostMessages = new[] { new CardCostMessage { cardCount = 1, currencyCostGroup = new GameCurrencyAmountGroupMessage(kCoins, 10) } } };
			if (edit != null)
				edit(constants, user, gameType, patterns, room);
			var keys = new List<string> { "AppConstants", "UserInfo", "UserGameCurrencyList", "WorldList", "GameTypeList", "WinPatternList", "RoomList", "BingoUserAchievements", "BingoEventList", "Quests", "QuestProgress" };
			var values = new List<ProtobufMessage> { constants, user,
				new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(kCoins, 100) } },
				new WorldListMessage { values = new[] { new WorldMessage { worldId = 1, isEnabled = true } } },
				new GameTypeListMessage { values = new[] { gameType } }, patterns, new RoomListMessage { values = new[] { room } }, new BingoUserAchievementsMessage(),
				new BingoEventListMessage { values = new BingoEventMessage[0] }, new QuestListMessage(), new QuestProgressMessage { quests = new UserProgressMessage[0] } };
			if (extra != null)
			{
				keys.Add(extraKey);
				values.Add(extra);
			}
			Push(store, keys.ToArray(), values.ToArray());
		}

		/// <summary>The round's change events: those the server has acknowledged, those on their way to it, then those still queued.</summary>
		internal static object[] ChangeEvents(ChangeEventController events)
		{
			var all = new List<object>(_sent);
			all.AddRange(events.PendingChangeEvents.ToArray());
			all.AddRange(events.ChangeEvents.ToArray());
			return all.ToArray();
		}

		internal static bool In(Component owner, string state)
		{
			return owner.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		internal static void EnterRoom(ApplicationController appController, BingoRoomController room)
		{
			appController.GoToBingoRoom(kRoom);
			Engine.Run(10);
			Assert.True(In(room, "CardSelect"));
		}

		/// <summary>Picks one card on the card select screen (its view is not built here) and waits until the balls roll.</summary>
		internal static void PlayOneCard(BingoRoomController room)
		{
			var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
			cardSelect.HandleCardTapped(1);
			for (int i = 0; i < 300 && !In(room, "RaceForBingo"); i++)
			{
				System.Threading.Thread.Sleep(20);
				Engine.Run(1, 0.1f);
			}
			Assert.True(In(room, "RaceForBingo"));
		}

		/// <summary>Enters the room, picks one card and waits until the balls roll.</summary>
		public static void StartOneCardGame(ApplicationController appController, BingoRoomController room)
		{
			EnterRoom(appController, room);
			PlayOneCard(room);
		}

		/// <summary>The player's taps on each called, undaubed number of the one card; the number of taps.</summary>
		internal static int TapCalledNumbers(BingoRoomController room)
		{
			IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
			int taps = 0;
			foreach (BingoTileView tile in room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<BingoTileView>())
			{
				int number = int.Parse(tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text);
				if (card.IsNumberCalled(number) && !card.IsTileDaubed(number))
				{
					tile.HandleClick();
					taps++;
				}
			}
			return taps;
		}

		/// <summary>Server data for the given keys, replacing what the round's world pushed.</summary>
		public static void Push(GameContextController store, string[] keys, params ProtobufMessage[] messages)
		{
			var context = new GameContextMessage();
			context.keys = keys;
			context.values = Array.ConvertAll(messages, m => new SelfDescribingProtobufMessage(m));
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
		}
	}
}
