using Belsavel.Ads;
using Belsavel.Ads.UI;
using Belsavel.Game;
using Belsavel.Tests.Ads;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.GameRoot
{
	public class AppBackButtonTests
	{
		static bool InState(string state)
		{
			return ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		/// <summary>
		/// From a first start, the back button acts on the dialog up, the screen's only when none is:
		/// it closes the week's words on the world map, leaves the lobby's first-play offer and daily
		/// bonus (which need an answer) and the lobby as they are, hides the cross-promotion dialog;
		/// with the lobby's dialogs closed it goes to the world map (the seed opens several worlds),
		/// where it offers to exit, and Exit quits.
		/// </summary>
		[Fact]
		public void FromTheStartBackActsOnTheDialogUpAndOnTheScreenOnlyWhenNoneIs()
		{
			XPromoButtonTests.PutThePromotionsPicturesWhereTheHostRuns();
			using (var app = new StartedApp("WorldMap"))
			{
				app.Key("Escape");
				Assert.Null(Object.FindObjectOfType<Belsavel.Game.BingoEvents.WordsOfTheWeekView>());
				Assert.Null(Object.FindObjectOfType<MessageView>());

				app.Press("WorldMapView/Classic");
				Assert.True(app.FramesUntil(() => InState("Lobby")));
				app.Key("Escape");
				Assert.True(InState("Lobby"));
				app.Press("MessageTwoActionsDialog/SecondButton");
				app.Press("AchievementNewGoalDialog/CloseButton");
				app.Key("Escape", 30);
				Assert.True(InState("Lobby"));
				Assert.True(Object.FindObjectOfType<DailyBonusView>().gameObject.activeInHierarchy);
				app.Press("DailyBonusWatchtoEarnDialog/ClaimButton");
				Assert.True(app.FramesUntil(() => Object.FindObjectOfType<XPromoButton>().IsVisible, 60));
				app.Press("AdTray/XPromo", 3);
				app.Key("Escape", 30);
				Assert.True(InState("Lobby"));
				Assert.Null(Object.FindObjectOfType<PromotionAdDialogView>());
				app.Key("Escape", 30);
				Assert.True(InState("WorldMap"));

				app.Key("Escape");
				Assert.False(EngineLoop.QuitRequested);
				app.Press("MessageTwoActionsDialog/SecondButton");
				Assert.True(EngineLoop.QuitRequested);
			}
		}
	}
}
