using System;
using System.Linq;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Host;
using Belsavel.Tests.Start;
using Belsavel.Tutorials;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	public class TutorialBingoRoomTests
	{
		static Button[] Buttons(string path)
		{
			return UnityEngine.Object.FindObjectsOfType<Button>().Where(b => b.IsActive() && UserInput.PathOf(b.transform).EndsWith(path)).ToArray();
		}

		static void Until(StartedApp app, Func<bool> condition, int maxFrames = 300)
		{
			Assert.True(app.FramesUntil(condition, maxFrames), string.Join("\n", new UserInput(_ => { }).Screen().Where(l => !l.Contains("Tile ("))));
		}

		/// <summary>
		/// A new player (the seed's) says Yes to the first-play round the lobby offers: the tutorial
		/// room, one card, the guide's messages and ball calls, a bingo, the results, the lobby; the
		/// server then holds the tutorial as done, so the next login offers it no more.
		/// </summary>
		[Fact]
		public void ANewPlayerPlaysTheFirstPlayRoundFromTheLobbysOffer()
		{
			using (var app = new StartedApp("WorldMap"))
			{
				app.Press("WordsOfTheWeekDialog/Close");
				app.Press("WorldMapView/Classic");
				Until(app, () => Buttons("MessageTwoActionsDialog/FirstButton").Any());
				app.Press("MessageTwoActionsDialog/FirstButton");

				Until(app, () => Buttons("CardPickerView/Button").Any());
				IBingoRoomController room = ApplicationController.Instance.BingoRoomController;
				Assert.IsType<TutorialBingoRoomController>(room);
				Buttons("CardPickerView/Button").First(b => b.transform.parent.Find("Tray/Cost").GetComponent<FontController>().text == "10").Press();
				Until(app, () => Buttons("MessageDialog/FirstButton").Any());
				app.Press("MessageDialog/FirstButton");

				// The guide calls the balls; the player taps each called number on the card.
				IBingoCardController card = room.BingoGame.CardCollection.GetCardForIndex(0);
				Until(app, () =>
				{
					foreach (BingoTileView tile in UnityEngine.Object.FindObjectsOfType<BingoTileView>())
					{
						int number;
						if (int.TryParse(tile.transform.Find("NumberBefore").GetComponent<WorldSpaceFontController>().text, out number) && card.IsNumberCalled(number) && !card.IsTileDaubed(number))
							tile.GetComponent<Button>().Press();
					}
					return card.CanBingo();
				}, 600);
				app.Press("BingoButtonSingleView");
				Assert.True(card.IsBingoed);
				Until(app, () => Buttons("MessageDialog/FirstButton").Any());
				app.Press("MessageDialog/FirstButton");

				// The results, then the lobby.
				Until(app, () =>
				{
					app.TryPress("PostGameCollectionDialog/Continue", 3);
					app.TryPress("PostBingoRewardDialog/Continue", 3);
					app.TryPress("PostBingoRewardDialog/Bottom/Skip", 3);
					return Buttons("LobbyRoomView/PlayButton").Any() && !Buttons("GameHUDRootView/HomeButton").Any();
				});
				Assert.False(TutorialManager.Instance.CanPlayTutorial(1));

				// The app goes to the background: its events reach the server, whose next login holds the tutorial as done.
				EngineLoop.Broadcast("OnApplicationPause", true);
				Until(app, () => app.Server.ChangeEvents.Any(e => e.EndsWith(" TutorialCompletedChangeEventMessage")));
				ResponseMessage login = app.Server.Answer("Login", ProtobufMessage.Serialize(new LoginMessage { RequestMessage = new RequestMessage() }));
				GameContextMessage context = ProtobufMessage.Deserialize<GameContextMessage>(login.gameContext);
				var progress = (UserTutorialProgressDictionaryMessage)context.values[Array.IndexOf(context.keys, "UserTutorialProgress")].GetContainedMessage();
				Assert.True(progress.data.ContainsKey(1));
			}
		}
	}
}
