/*
 * Checks the game type intro. Given display info, the controller presents a view with the title
 * and the content lines, hides the character image and reports when the view has been shown and
 * dismissed. Inside a bingo room, the HUD's info button presents the same view with the room's
 * game type rules.
 */
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tutorials;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	public class GameTypeIntroTests
	{
		class Rules : IGameTypeDisplayInfo
		{
			public string Title { get { return "Blackout"; } }
			public string Subtitle { get { return "Cover the card"; } }
			public string[] Content { get { return new[] { "Daub every tile.", "First full card wins." }; } }
		}

		[Fact]
		public void TheIntroShowsTheGameTypesRulesWithoutACharacterAndReportsWhenItIsDismissed()
		{
			Engine.Reset();
			// The view is looked for under this main ViewManager, so the ViewManager is created
			// before presenting.
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			var controller = new GameTypeIntroViewController(new GameTypeIntroViewControllerConfig { displayInfo = new Rules() });

			GameTypeIntroViewController.Present(controller);
			Engine.Run(3);

			Assert.True(controller.IsViewShown);
			GameTypeIntroView view = Assert.Single(canvas.GetComponentsInChildren<GameTypeIntroView>());
			Assert.Equal("Blackout", view.transform.Find("Title").GetComponent<Text>().text);
			// The content lines are joined with a newline into one text.
			Assert.Equal("Daub every tile.\nFirst full card wins.", view.transform.Find("Content").GetComponent<Text>().text);
			Assert.False(view.transform.Find("Character").GetComponent<Image>().enabled);

			controller.Dismiss();
			Engine.Run(3);
			Assert.True(controller.IsViewDismissed);
			Assert.False(controller.IsViewShown);
		}

		/// <summary>
		/// In a room whose game type is not pathfinding, the HUD's info button starts the game type
		/// intro action, which finds the rules through the current room's game type.
		/// </summary>
		[Fact]
		public void TheInfoButtonOfARoomShowsTheIntroOfItsGameType()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				GameTypeListMessage types = GameTypeList.Instance.Data;
				// Only the first game type gets new rules. Pushing the edited list back under
				// GameTypeList lets the room read them, and the checks below expect kRoom to use
				// that type.
				types.values[0].displayInfoMessage = new GameTypeDisplayInfoMessage { titleKey = "Classic rules", contentKeys = new[] { "Line up five." } };
				RoomRound.Push(events.gameContext, new[] { "GameTypeList" }, types);
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);

				Assert.Single(Object.FindObjectsOfType<GameHUDView>()).OnInfoButtonPressed();
				Engine.Run(3);

				GameTypeIntroView view = Assert.Single(Object.FindObjectsOfType<GameTypeIntroView>());
				Assert.Equal("Classic rules", view.transform.Find("Title").GetComponent<Text>().text);
				Assert.Equal("Line up five.", view.transform.Find("Content").GetComponent<Text>().text);
			});
		}
	}
}
