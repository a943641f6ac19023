/*
 * Checks the animator state behaviour that opens the scratcher when the lobby HUD enters
 * ShowScratcher. With a free play it opens once, and leaving and re-entering the state while the
 * same behaviour lives does not open it again. The test builds a two-state graph on a fresh
 * animator, toggled by the Show and Hide triggers.
 */
using Belsavel.Game;
using Belsavel.Game.MysteryBox;
using Belsavel.Tests.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Scratcher
{
	public class ShowScratcherStateTests
	{
		[Fact]
		public void AFreePlayOpensTheScratcherOnceWhileTheStateLivesAndNotOnALaterEntry()
		{
			// The lobby of ScratcherTests: a player at level 2 with a free play.
			var app = ScratcherTests.ScratcherLobby(2, new MysteryBoxDataMessage { numFreeTrials = 1 });
			var graph = new RuntimeAnimatorController();
			graph.AddState("Idle");
			graph.AddState("ShowScratcher", 1f, 0, new ShowScratcherStateMachineBehaviour());
			// Show moves Idle to ShowScratcher, and Hide moves it back, so the state can be
			// entered a second time.
			graph.AddTransition("Idle", "ShowScratcher").AddCondition(AnimatorConditionMode.If, 0f, "Show");
			graph.AddTransition("ShowScratcher", "Idle").AddCondition(AnimatorConditionMode.If, 0f, "Hide");
			Animator hud = new GameObject("LobbyHUD").AddComponent<Animator>();
			hud.runtimeAnimatorController = graph;
			try
			{
				hud.SetTrigger("Show");
				Engine.Run(5);
				ScratcherView scratcher = Assert.Single(app.canvas.GetComponentsInChildren<ScratcherView>());
				// The scratcher is closed before leaving the state, so any later opening would
				// show up as an active view.
				scratcher.OnClosePressed();
				Engine.Run(5);

				hud.SetTrigger("Hide");
				Engine.Run(2);
				// Re-entering the state with the same behaviour still alive must not bring the
				// closed scratcher back or open another one.
				hud.SetTrigger("Show");
				Engine.Run(5);
				Assert.False(scratcher.gameObject.activeInHierarchy);
				Assert.DoesNotContain(app.canvas.GetComponentsInChildren<ScratcherView>(), view => view.gameObject.activeInHierarchy);
			}
			finally
			{
				// Destroying the state lets the next one show the scratcher again.
				Object.DestroyImmediate(hud.GetBehaviours<ShowScratcherStateMachineBehaviour>()[0]);
				app.Stop();
			}
		}
	}
}
