using System;
using System.Linq;
using System.Reflection;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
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
				Animator roomAnimator = room.GetComponent<Animator>();
				Func<string, bool> roomIn = state => roomAnimator.GetCurrentAnimatorStateInfo(0).IsName(state);
				appController.GoToBingoRoom(7);
				Engine.Run(10);
				var cardSelect = (CardSelectViewController)typeof(GameHUDViewController).GetField("_cardSelectViewPresenter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(room.BingoGameHUD);
				cardSelect.HandleCardTapped(1);
				for (int i = 0; i < 300 && !roomIn("RaceForBingo"); i++)
				{
					System.Threading.Thread.Sleep(20);
					Engine.Run(1, 0.1f);
				}

				// As BingoCardViewController presents the strip of its card, on the card's anchor (now shown: the
				// card's own strip was made while the cards were hidden, so its view woke after its show began).
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				BingoCardView cardView = room.GetComponentInChildren<BingoCardView>();
				var progress = new PathfindingCardProgressViewController(cardView.transform.Find("Anchor").GetComponent<ViewManager>());
				progress.Configure(card);
				PathfindingCardProgressViewController.Present(progress);
				try
				{
					Engine.Run(1);
					PathfindingCardProgressView strip = cardView.GetComponentsInChildren<PathfindingCardProgressView>().Last();
					PathfindingCardProgressItemView item = Assert.Single(strip.GetComponentsInChildren<PathfindingCardProgressItemView>());
					Assert.Equal(new[] { true, false }, new[] { "Start", "End" }.Select(state => item.transform.Find(state).gameObject.activeSelf));
					Assert.False(strip.transform.Find("AutoDaub").gameObject.activeSelf);

					// The player daubs the called numbers until the character reaches the target.
					BingoTileView[] tiles = cardView.GetComponentsInChildren<BingoTileView>();
					for (int i = 0; i < 900 && !item.transform.Find("End").gameObject.activeSelf; i++)
					{
						Engine.Run(1, 0.1f);
						foreach (BingoTileView tileView in tiles)
						{
							int number = int.Parse(tileView.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text);
							if (roomIn("RaceForBingo") && card.IsNumberCalled(number) && !card.IsTileDaubed(number))
								tileView.HandleClick();
						}
					}
					Assert.Equal(new[] { false, true }, new[] { "Start", "End" }.Select(state => item.transform.Find(state).gameObject.activeSelf));
				}
				finally
				{
					progress.DismissProgress();
				}
			};
			typeof(PathfindingRoundTests).GetMethod("InApp", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { body });
		}
	}
}
