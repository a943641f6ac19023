using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Tutorials;
using Belsavel.Tests.Bingo;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class GameHUDInfoButtonTests
	{
		/// <summary>In a room of an ordinary game type, the HUD's info button shows that game type's intro.</summary>
		[Fact]
		public void TheInfoButtonShowsTheRoomsGameTypeIntro()
		{
			RoomRound.InApp((events, appController, room) =>
			{
				var strings = new AppStringsMessage();
				strings.data["CLASSIC:TITLE"] = "Classic bingo";
				GameContextModel<AppStringsMessage, AppStrings>.Instance.InitGameContextModel(events.gameContext, "AppStrings", CacheDataType.System, true);
				RoomRound.Push(events.gameContext, new[] { "AppStrings", "GameTypeList" }, strings,
					new GameTypeListMessage { values = new[] { new GameTypeMessage { gameTypeId = 1, name = "Classic", ballCount = 75, ballsPerRelease = 1, secondsPerRelease = 1, ballImageNames = new[] { "b", "i", "n", "g", "o" }, cardWidth = 5, cardHeight = 5,
						displayInfoMessage = new GameTypeDisplayInfoMessage { titleKey = "CLASSIC:TITLE" } } } });
				appController.GoToBingoRoom(RoomRound.kRoom);
				Engine.Run(10);

				Assert.Single(Object.FindObjectsOfType<GameHUDView>()).OnInfoButtonPressed();
				Engine.Run(3);

				GameTypeIntroView intro = Assert.Single(Object.FindObjectsOfType<GameTypeIntroView>());
				Assert.Equal("Classic bingo", intro.transform.Find("Title").GetComponent<FontController>().text);
			});
		}
	}
}
