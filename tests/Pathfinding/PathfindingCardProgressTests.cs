using System;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	public class PathfindingCardProgressTests
	{
		[Fact]
		public void TheCardsProgressStripHasAnItemPerTargetWhichTurnsCompleteWhenTheCharacterArrives()
		{
			Action<ChangeEventController, ApplicationController, BingoRoomController> body = (events, appController, room) =>
			{
				// The room of PathfindingRoundTests, its target tile now naming its prefab.
				var tile = new PathfindingCardTileMessage { tileIndex = 1, prefabName = "PathfindingTarget" };
				var rooms = new PathfindingRoomListMessage { values = new[] { new PathfindingRoomMessage { pathfindingRoomId = 7, tutorialId = 33, roomAssetData = new PathfindingRoomAssetDataMessage(),
					pathfindingCards = new[] { new PathfindingCardMessage { cardIndex = 0, winConditionCharacterCount = 1, winConditionTargetCount = 1,
						characterTiles = new[] { new PathfindingCardCharacterTileMessage { characterTileId = 1, pathfindingCardTileMessage = new PathfindingCardTileMessage { tileIndex = 0, prefabName = "PathfindingCharacter" } } },
						targetTiles = new[] { new PathfindingCardTargetTileMessage { targetTileId = 1, capacity = 1, pathfindingCardTileMessage = tile } } } } } } };
				events.gameContext.UpdateFromServer(ProtobufMessage.Serialize(new GameContextMessage { keys = new[] { "PathfindingRoomList" }, values = new[] { new SelfDescribingProtobufMessage(rooms) } }));
				// The strip's item comes from the object pool as PrefabLoader hands it out.
				ObjectPoolFactory.GetObjectPool().AddObject(UnityEngine.Object.Instantiate(Resources.Load<GameObject>("PathfindingTarget_progress")), "PathfindingTarget_progress", 1);
				RoomRound.StartOneCardGame(appController, room);

				// The card's own strip, presented by its card as the round lays the cards out.
				BingoCardView cardView = room.GetComponentInChildren<BingoCardView>();
				PathfindingCardProgressView strip = Assert.Single(cardView.GetComponentsInChildren<PathfindingCardProgressView>());
				PathfindingCardProgressItemView item = Assert.Single(strip.GetComponentsInChildren<PathfindingCardProgressItemView>());
				Assert.Equal(new[] { true, false }, new[] { "Start", "End" }.Select(state => item.transform.Find(state).gameObject.activeSelf));
				Assert.False(strip.transform.Find("AutoDaub").gameObject.activeSelf);

				// The player daubs the called numbers until the character reaches the target.
				for (int i = 0; i < 900 && !item.transform.Find("End").gameObject.activeSelf && RoomRound.In(room, "RaceForBingo"); i++)
				{
					Engine.Run(1, 0.1f);
					RoomRound.TapCalledNumbers(room);
				}
				Assert.Equal(new[] { false, true }, new[] { "Start", "End" }.Select(state => item.transform.Find(state).gameObject.activeSelf));
			};
			PathfindingRoundTests.InApp(body);
		}
	}
}
