using System;
using System.Linq;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Pathfinding;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Pathfinding
{
	/// <summary>
	/// Pathfinding rounds as the app plays them: from the start in the seed's pathfinding room, two in one start.
	/// </summary>
	public class PathfindingRoundTests
	{
		[Fact]
		public void From_the_start_the_path_rooms_intro_shows_on_entry_and_on_its_Info_button_and_daubing_the_path_rooms_tiles_walks_the_character_to_the_target_which_its_progress_strip_shows_and_the_arrival_bingos_the_card()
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
				// The room's intro tutorial (the seed's 33) shows its intro on the first entry, and the HUD's
				// Info button shows it again.
				Func<string[]> intro = () => new[] { "Title", "Body" }.Select(path => UnityEngine.Object.FindObjectOfType<PathfindingIntroView>().transform.Find(path).GetComponent<FontController>().text).ToArray();
				Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<PathfindingIntroView>() != null));
				Assert.Equal(new[] { "Path Room", "Lead the way" }, intro());
				app.Press("PathfindingIntroDialog/Close");
				app.Press("GameHUDRootView/InfoButton");
				Assert.Equal(new[] { "Path Room", "Lead the way" }, intro());
				app.Press("PathfindingIntroDialog/Close");
				// A round: one card, each called number of it tapped once until the round is over; then its results.
				Action playRound = () =>
				{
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

					// The character reached the target and the arrival bingoed the card: the round's own one bingo.
					Assert.Equal(new[] { false, true }, arrived);
					Assert.True(roomIn("PostGame"));
					Assert.True(app.FramesUntil(() => UnityEngine.Object.FindObjectOfType<PostGameRewardView>() != null, 400));
					Transform results = UnityEngine.Object.FindObjectOfType<PostGameRewardView>().transform;
					Assert.Equal(new[] { "1", "1" }, new[] { "Middle/Bingos", "Middle/CardsBingoed" }.Select(path => results.Find(path).GetComponent<FontController>().text));
				};
				playRound();

				// A second round in the same start, once the results are closed: its character starts anew
				// from its tile, walks again, and the results count this round's bingo alone.
				app.CloseResults();
				playRound();
				// The intro, once closed, is complete: the server has it.
				Assert.Contains(app.Server.ChangeEvents, changeEvent => changeEvent.EndsWith(" TutorialCompletedChangeEventMessage"));
			}
		}
	}
}
