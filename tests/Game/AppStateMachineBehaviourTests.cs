/*
 * Checks the hooks of AppStateMachineBehaviour on a three-state animator, and what happens when a
 * state is destroyed. Entering Counting pops CardCount, which leaves the parameter at 0, and sets
 * Next, so the animator moves on to Done. The hooks then run in the order entered, exit,
 * exitedOrDestroyed. Destroying an entered state ends it once, and a later exit runs only the exit
 * hook.
 */
using System.Collections.Generic;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class AppStateMachineBehaviourTests
	{
		/// <summary>A state that hands a count on and moves the animator along when entered.</summary>
		class CountingState : AppStateMachineBehaviour
		{
			public readonly List<string> calls = new List<string>();
			/// <summary>
			/// -1 shows that no pop has happened yet.
			/// </summary>
			public int popped = -1;

			protected override void HandleStateEntered()
			{
				calls.Add("entered");
				popped = AnimatorWrapper.PopInteger("CardCount");
				AnimatorWrapper.SetTrigger("Next");
			}

			protected override void HandleStateExit()
			{
				calls.Add("exit");
			}

			protected override void HandleStateExitedOrDestroyed()
			{
				calls.Add("exitedOrDestroyed");
			}
		}

		static Animator MakeAnimator()
		{
			Engine.Reset();
			var controller = new RuntimeAnimatorController();
			controller.AddState("Idle");
			// Go leads into Counting, and Next, which the behaviour sets itself, leads out of it
			// to Done.
			controller.AddState("Counting", 1f, 0, new CountingState());
			controller.AddState("Done");
			controller.AddTransition("Idle", "Counting").AddCondition(AnimatorConditionMode.If, 0f, "Go");
			controller.AddTransition("Counting", "Done").AddCondition(AnimatorConditionMode.If, 0f, "Next");
			var animator = new GameObject("app").AddComponent<Animator>();
			animator.runtimeAnimatorController = controller;
			return animator;
		}

		[Fact]
		public void EnteredStateReadsItsParametersAndMovesTheAnimatorOn()
		{
			Animator animator = MakeAnimator();
			animator.SetInteger("CardCount", 4);

			animator.SetTrigger("Go");
			Engine.Run(4);
			CountingState state = animator.GetBehaviours<CountingState>()[0];

			Assert.Equal(4, state.popped);
			Assert.Equal(0, animator.GetInteger("CardCount"));
			Assert.Equal(new[] { "entered", "exit", "exitedOrDestroyed" }, state.calls);
			Assert.True(animator.GetCurrentAnimatorStateInfo(0).IsName("Done"));
		}

		[Fact]
		public void DestroyingTheStateEndsItOnceAndAnExitAfterwardsDoesNotEndItAgain()
		{
			var state = ScriptableObject.CreateInstance<CountingState>();
			Animator animator = new GameObject("room").AddComponent<Animator>();
			// Calls the hooks directly on an animator without a controller, so only the calls made
			// here drive the state.
			state.OnStateEnter(animator, new AnimatorStateInfo(), 0);

			Object.DestroyImmediate(state);
			state.OnStateExit(animator, new AnimatorStateInfo(), 0);

			Assert.Equal(new[] { "entered", "exitedOrDestroyed", "exit" }, state.calls);
		}
	}
}
