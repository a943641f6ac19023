/*
 * Builds a bingo-room Animator whose first state carries the win-pattern intro behaviour. It feeds
 * the user level and hint constants through a test store and registers the hints tutorial with one
 * step whose end the test controls. Each test then checks whether the tutorial runs and whether
 * the Animator reaches CardSelect, and resets the engine afterward.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Tests.Start;
using Belsavel.Tutorials;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	/// <summary>
	/// The win-pattern intro state of a room's Animator: the hints tutorial for players up to the hints level
	/// cap, the hints-disabled one above it; the room moves on once the tutorial is seen.
	/// </summary>
	public class WinPatternIntroTests
	{
		/// <summary>
		/// These are the tutorial ids written into the constants, but only kHints is registered
		/// with the tutorial manager.
		/// </summary>
		const int kHints = 801;
		const int kHintsDisabled = 802;

		/// <summary>A tutorial step's action that ends once the test lets it.</summary>
		class Step : TutorialAction
		{
			/// <summary>
			/// Stays false until a test sets it, which holds the tutorial in its single step.
			/// </summary>
			public bool exit;
			public override void OnActionStarted() { }
			public override void OnActionEnded() { }
			public override bool IsExitConditionMet() { return exit; }
		}

		/// <summary>A player at the level, the hints tutorial (one step) and a room Animator that enters the intro state.</summary>
		static Animator Room(int level, Step step)
		{
			StartHelpers.StartControllers(0);
			var store = new GameContextStore();
			// The models register with the store before Send, because Send hands data only to the
			// setters already registered under that key.
			UserInfo.Instance.InitGameContextModel(store, "UserInfo", CacheDataType.User);
			AppConstants.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("UserInfo", new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage { level = level } });
			store.Send("AppConstants", new AppConstantsMessage { bingoHintsMaxLevel = 5, bingoHintsTutorialId = kHints, bingoHintsDisabledTutorialId = kHintsDisabled });
			var tutorial = new Tutorial(kHints);
			tutorial.AddStep(new TutorialStep(1, 0f, true));
			tutorial.AddAction(step);
			TutorialManager.Instance.AddTutorial(tutorial);
			var graph = new RuntimeAnimatorController();
			graph.AddState("WinPatternIntro", 1f, 0, new WinPatternIntroStateMachineBehaviour());
			graph.AddState("CardSelect");
			// The move to CardSelect waits on WinPatternTutorialSeen, so the room stays in the
			// intro until the behaviour sets it.
			graph.AddTransition("WinPatternIntro", "CardSelect").AddCondition(AnimatorConditionMode.If, 0f, "WinPatternTutorialSeen");
			var animator = new GameObject("BingoRoom").AddComponent<Animator>();
			animator.runtimeAnimatorController = graph;
			Engine.Run(2);
			return animator;
		}

		[Fact]
		public void APlayerUpToTheHintsCapSeesTheHintsTutorialAndTheRoomMovesOnOnceItIsComplete()
		{
			var step = new Step();
			// Level 5 equals bingoHintsMaxLevel, the highest level that still gets the hints
			// tutorial.
			Animator room = Room(5, step);
			try
			{
				Assert.True(TutorialManager.Instance.IsUserInTutorial());
				Engine.Run(2);
				Assert.True(room.GetCurrentAnimatorStateInfo(0).IsName("WinPatternIntro"));

				step.exit = true;
				Engine.Run(3);
				Assert.True(TutorialManager.Instance.IsTutorialComplete(kHints));
				Assert.True(room.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			}
			finally
			{
				Engine.Reset();
			}
		}

		[Fact]
		public void AboveTheHintsCapTheHintsDisabledTutorialIsAskedForAndWithoutItTheRoomMovesOnAtOnce()
		{
			// Level 6 is above the cap of 5, and the hints-disabled tutorial is never registered,
			// so the room goes straight on.
			Animator room = Room(6, new Step());
			try
			{
				Assert.False(TutorialManager.Instance.IsUserInTutorial());
				Assert.True(room.GetCurrentAnimatorStateInfo(0).IsName("CardSelect"));
			}
			finally
			{
				Engine.Reset();
			}
		}

		[Fact]
		public void LeavingTheRoomCancelsTheIntroTutorial()
		{
			Animator room = Room(1, new Step());
			try
			{
				Assert.True(TutorialManager.Instance.IsUserInTutorial());

				// Calling Reset on a room controller stands for leaving the room: the tutorial
				// ends without completing, and the Animator stays in the intro.
				new GameObject("LeftRoom").AddComponent<BingoRoomController>().Reset();

				Assert.False(TutorialManager.Instance.IsUserInTutorial());
				Assert.False(TutorialManager.Instance.IsTutorialComplete(kHints));
				Assert.True(room.GetCurrentAnimatorStateInfo(0).IsName("WinPatternIntro"));
			}
			finally
			{
				Engine.Reset();
			}
		}
	}
}
