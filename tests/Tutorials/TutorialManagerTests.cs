/*
 * Exercises TutorialManager and TutorialStep with actions that log their start and end and whose
 * end the test switches on. Tutorials are registered with AddTutorial, started with PlayTutorial
 * and advanced by engine frames. Each step starts its action, waits for its exit condition, ends
 * it and moves on. Finishing the last step raises the static TutorialComplete event and marks the
 * tutorial complete. Skipping also queues a change event and counts as complete, while cancelling
 * leaves the tutorial playable.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Tests.Start;
using Belsavel.Tutorials;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	public class TutorialManagerTests
	{
		/// <summary>An action that logs its start and end and may end once the test lets it.</summary>
		class ScriptedAction : TutorialAction
		{
			readonly string _name;
			readonly List<string> _log;
			/// <summary>
			/// IsExitConditionMet reads this each time the step checks, so setting it lets the step
			/// end within the next frames.
			/// </summary>
			public bool exit;

			public ScriptedAction(string name, List<string> log, int delayMs = 0)
			{
				_name = name;
				_log = log;
				DelayMs = delayMs;
			}

			public override void OnActionStarted() { _log.Add(_name + " started"); }
			public override void OnActionEnded() { _log.Add(_name + " ended"); }
			public override bool IsExitConditionMet() { return exit; }
		}

		/// <summary>Hands the registered model the data under its key, as the game context does.</summary>

		static Tutorial TwoSteps(int id, ScriptedAction first, ScriptedAction second)
		{
			// Each AddAction joins the step added just before it, so first runs in step 1 and
			// second in step 2, as the logs below show.
			var tutorial = new Tutorial(id);
			tutorial.AddStep(new TutorialStep(1, 0f, false));
			tutorial.AddAction(first);
			tutorial.AddStep(new TutorialStep(2, 0f, true));
			tutorial.AddAction(second);
			return tutorial;
		}

		[Fact]
		public void APlayedTutorialRunsItsStepsInTurnAndReportsItsCompletion()
		{
			// Completing tells the server.
			StartHelpers.StartControllers(0);
			var log = new List<string>();
			var first = new ScriptedAction("first", log);
			var second = new ScriptedAction("second", log);
			TutorialManager manager = TutorialManager.Instance;
			manager.AddTutorial(TwoSteps(5, first, second));
			var completed = new List<int>();
			Action<int> onComplete = completed.Add;
			// TutorialComplete is static, so the handler is removed in finally to keep it from
			// collecting completions in later tests.
			TutorialManager.TutorialComplete += onComplete;
			try
			{
				Assert.True(manager.PlayTutorial(5));
				Engine.Run(3);
				Assert.Equal(new[] { "first started" }, log);
				Assert.True(manager.IsUserInTutorial());

				first.exit = true;
				Engine.Run(3);
				Assert.Equal(new[] { "first started", "first ended", "second started" }, log);

				second.exit = true;
				Engine.Run(3);
				Assert.Equal(new[] { 5 }, completed);
				Assert.True(manager.IsTutorialComplete(5));
				Assert.False(manager.IsUserInTutorial());
				// A completed tutorial is refused.
				Assert.False(manager.PlayTutorial(5));
			}
			finally
			{
				TutorialManager.TutorialComplete -= onComplete;
			}
		}

		[Fact]
		public void SkippingTellsTheServerEndsTheStepAndCountsTheTutorialAsComplete()
		{
			ChangeEventController controller = StartHelpers.StartControllers(0);
			var log = new List<string>();
			TutorialManager manager = TutorialManager.Instance;
			manager.AddTutorial(TwoSteps(4, new ScriptedAction("first", log), new ScriptedAction("second", log)));
			var completed = new List<int>();
			Action<int> onComplete = completed.Add;
			TutorialManager.TutorialComplete += onComplete;
			try
			{
				manager.PlayTutorial(4);
				Engine.Run(2);

				// Skipping takes effect at once: no frames run before the checks.
				manager.SkipCurrentTutorial();

				var skipped = Assert.IsType<TutorialSkippedChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
				Assert.Equal(4, skipped.tutorialId);
				// second never started, because the skip ended the tutorial in its first step.
				Assert.Equal(new[] { "first started", "first ended" }, log);
				Assert.Equal(new[] { 4 }, completed);
				Assert.True(manager.IsTutorialComplete(4));
			}
			finally
			{
				TutorialManager.TutorialComplete -= onComplete;
			}
		}

		[Fact]
		public void OnlyOneTutorialPlaysAtATime()
		{
			Engine.Reset();
			var log = new List<string>();
			TutorialManager manager = TutorialManager.Instance;
			manager.AddTutorial(TwoSteps(1, new ScriptedAction("a", log), new ScriptedAction("b", log)));
			manager.AddTutorial(TwoSteps(2, new ScriptedAction("c", log), new ScriptedAction("d", log)));

			Assert.True(manager.PlayTutorial(1));
			Assert.False(manager.PlayTutorial(2));
			// An id that was never added is refused as well.
			Assert.False(manager.PlayTutorial(3));
		}

		[Fact]
		public void ACancelledTutorialEndsItsStepAndMayPlayAgain()
		{
			Engine.Reset();
			var log = new List<string>();
			TutorialManager manager = TutorialManager.Instance;
			manager.AddTutorial(TwoSteps(7, new ScriptedAction("first", log), new ScriptedAction("second", log)));
			manager.PlayTutorial(7);
			Engine.Run(2);

			manager.CancelCurrentTutorial();

			Assert.Equal(new[] { "first started", "first ended" }, log);
			Assert.False(manager.IsUserInTutorial());
			Assert.False(manager.IsTutorialComplete(7));
			// Cancelling does not mark the tutorial complete, so it can start again.
			Assert.True(manager.PlayTutorial(7));
		}

		[Fact]
		public void ATutorialInThePlayersProgressIsCompleteAndDoesNotPlay()
		{
			Engine.Reset();
			TutorialManager manager = TutorialManager.Instance;
			var store = new GameContextStore();
			manager.InitGameContextModel(store);
			manager.AddTutorial(TwoSteps(9, new ScriptedAction("a", new List<string>()), new ScriptedAction("b", new List<string>())));
			var progress = new UserTutorialProgressDictionaryMessage();
			// Only the presence of key 9 matters here; the progress entry itself is empty.
			progress.data[9] = new UserTutorialProgressMessage();

			store.Send("UserTutorialProgress", progress);

			Assert.True(manager.IsTutorialComplete(9));
			Assert.False(manager.CanPlayTutorial(9));
		}

		[Fact]
		public void AnActionWaitsForItsDelayBeforeItStarts()
		{
			Engine.Reset();
			var log = new List<string>();
			var step = new TutorialStep(1, 0f, false);
			step.AddAction(new ScriptedAction("late", log, delayMs: 500) { exit = true });

			step.OnStepEnter();
			// Three frames of 0.1 each add up to 0.3, short of the 500 ms delay, so nothing has
			// started yet.
			Engine.Run(3, 0.1f);
			step.OnUpdate();
			Assert.Empty(log);
			Assert.False(step.IsFinished());

			// Three more frames reach 0.6, past the delay, so the action starts. Because exit is
			// already true, the step finishes in the same update.
			Engine.Run(3, 0.1f);
			step.OnUpdate();
			Assert.Equal(new[] { "late started" }, log);
			Assert.True(step.IsFinished());
		}
	}
}
