using System;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.ChangeEvents;
using Belsavel.Game.Pathfinding;
using Belsavel.Tests.Bingo;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	/// <summary>
	/// A pathfinding round as the app plays it: from the start in the seed's pathfinding room, and in
	/// RoomRound's app and room with a pathfinding room's data.
	/// </summary>
	public class PathfindingRoundTests
	{
		const int kTutorial = 33;

		static PathfindingCardTileMessage Tile(int tileIndex, string prefabName)
		{
			return new PathfindingCardTileMessage { tileIndex = tileIndex, prefabName = prefabName };
		}

		/// <summary>
		/// RoomRound's app and room; room 7 is a pathfinding room (no win patterns, no instant buys): on
		/// card 0 a character stands on tile 0 (number 1) beside a target on tile 1 (number 2), a chest
		/// is preset on tile 6; one arrival wins the card.
		/// </summary>
		internal static void InApp(Action<ChangeEventController, ApplicationController, BingoRoomController> body)
		{
			HookList<IBingoGame, GameCard[]> setupHooks = BingoGame.PreGameSetupHooks;
			HookList<IRoom, int> tutorialHooks = BingoRoomController.IntroTutorialIdHooks;
			try
			{
				BingoGame.PreGameSetupHooks = new HookList<IBingoGame, GameCard[]>();
				BingoRoomController.IntroTutorialIdHooks = new HookList<IRoom, int>();
				RoomRound.InApp(body, store =>
				{
					// The character and the target's progress item come from the object pool as PrefabLoader hands them out.
					ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("PathfindingCharacter")), "PathfindingCharacter", 1);
					ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("PathfindingTarget_progress")), "PathfindingTarget_progress", 1);
				}, (constants, user, gameType, lines, room) =>
				{
					gameType.name = "Pathfinding";
					gameType.instantPowerUpPurchaseEnabled = false;
					lines.bingoStandardWinPatterns = new WinPatternMessage[0];
					room.winPatternIds = null;
					room.roomReward = new RoomRewardMessage();
					room.instantBoostStartingCurrencyCostGroup = null;
					room.instantBoostFavorCostIncrement = 0;
				}, "PathfindingRoomList", new PathfindingRoomListMessage { values = new[] { new PathfindingRoomMessage { pathfindingRoomId = RoomRound.kRoom, tutorialId = kTutorial, roomAssetData = new PathfindingRoomAssetDataMessage(),
					pathfindingCards = new[] { new PathfindingCardMessage { cardIndex = 0, winConditionCharacterCount = 1, winConditionTargetCount = 1,
						characterTiles = new[] { new PathfindingCardCharacterTileMessage { characterTileId = 1, pathfindingCardTileMessage = Tile(0, "PathfindingCharacter") } },
						targetTiles = new[] { new PathfindingCardTargetTileMessage { targetTileId = 1, capacity = 1, pathfindingCardTileMessage = Tile(1, "PathfindingTarget") } },
						presetTiles = new[] { new PathfindingCardPresetTileMessage { tileIndex = 6, specialTileId = (int)SpecialTileType.Chest } } } } } } });
			}
			finally
			{
				BingoGame.PreGameSetupHooks = setupHooks;
				BingoRoomController.IntroTutorialIdHooks = tutorialHooks;
				PathfindingRegistry.ClearRegisteredData();
				// A pathfinding hook a loader left behind must find no pathfinding room in later tests.
				PathfindingManagerFactory.SetManager(new PathfindingManager(new PathfindingRoomDataList()));
				BingoTileFactoryLocator.SetBingoTileFactory(new BingoTileFactory());
			}
		}

		[Fact]
		public void From_the_start_daubing_the_path_rooms_tiles_walks_the_character_to_the_target_which_its_progress_strip_shows_and_the_arrival_bingos_the_card()
		{
			using (var app = new StartedApp())
			{
				var room = (BingoRoomController)ApplicationController.Instance.BingoRoomController;
				Func<string, bool> roomIn = state => room.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
				// The first world's third room, the seed's pathfinding room; one card.
				app.CloseStartDialogs();
				app.Press("LobbyHUDView/RightButton");
				app.Press("LobbyHUDView/RightButton");
				app.Press("LobbyHUDView/LobbyRoomView/PlayButton");
				app.PressCardCosting("10");
				Assert.True(app.FramesUntil(() => roomIn("RaceForBingo"), 400));

				// The card's preset chest sits on the tile its data names.
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				Assert.Equal(new[] { 6 }, Enumerable.Range(0, 25).Where(i => card.GetTileDataAtIndex(i).SpecialTiles.OfType<SpecialBingoTileChest>().Any()));
				// It acts on this card, as the special tiles set during the round do.
				Assert.IsNotType<NullSpecialTileCardContext>(card.GetTileDataAtIndex(6).SpecialTiles[0].CardContext);
				// The card's own progress strip, presented by its card as the round lays the cards out: an item for the target.
				PathfindingCardProgressView strip = Assert.Single(room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<PathfindingCardProgressView>());
				Transform item = Assert.Single(strip.GetComponentsInChildren<PathfindingCardProgressItemView>()).transform;
				Func<bool[]> itemShows = () => new[] { "Start", "End" }.Select(state => item.Find(state).gameObject.activeSelf).ToArray();
				Assert.Equal(new[] { true, false }, itemShows());
				bool[] arrived = null;

				// The player taps each called number of the card, once, until the round is over.
				BingoTileView[] tiles = room.GetComponentInChildren<BingoCardView>().GetComponentsInChildren<BingoTileView>();
				for (int i = 0; i < 900 && !roomIn("PostGame"); i++)
				{
					Engine.Run(1, 0.1f);
					foreach (BingoTileView tile in tiles)
					{
						int number = int.Parse(tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text);
						if (roomIn("RaceForBingo") && card.IsNumberCalled(number) && !card.IsTileDaubed(number))
							tile.GetComponent<Button>().Press();
					}
					if (arrived == null && item.Find("End").gameObject.activeSelf)
						arrived = itemShows();
				}

				Assert.Equal(new[] { false, true }, arrived);
				Assert.True(roomIn("PostGame"));
				// The results: the card bingoed.
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<PostGameRewardView>() != null, 400));
				Assert.Equal("1", UnityEngine.Object.FindObjectOfType<PostGameRewardView>().transform.Find("Middle/CardsBingoed").GetComponent<FontController>().text);
			}
		}

		[Fact]
		public void The_room_takes_its_intro_tutorial_from_the_pathfinding_data_and_the_info_button_shows_the_pathfinding_intro()
		{
			InApp((events, appController, room) =>
			{
				var strings = new AppStringsMessage();
				strings.data["PATHFINDING:INTRO_TUTORIAL_BODY"] = "Lead the way";
				RoomRound.Push(events.gameContext, new[] { "AppStrings" }, strings);
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);

				room.BingoGameHUD.OnInfoButtonPressed();
				Engine.Run(3);

				Assert.Equal(kTutorial, room.GameModeIntroTutorialId);
				PathfindingIntroView intro = Assert.Single(UnityEngine.Object.FindObjectsOfType<PathfindingIntroView>());
				Assert.Equal(new[] { "Seven", "Lead the way" }, new[] { "Title", "Body" }.Select(path => intro.transform.Find(path).GetComponent<FontController>().text));
			});
		}
	}
}
