/*
 * Plays an animator twice through its Wave state. The first time, a StateExit callback that
 * unsubscribes itself during its own call must run once. The second exit of Wave must run no
 * callback and log no error or exception.
 */
using System.Collections.Generic;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class AnimatorStateCallbackTests
	{
		[Fact]
		public void AnExitCallbackThatRemovesItselfRunsOnceAndLaterExitsOfTheStateGoQuietly()
		{
			Engine.Reset();
			var controller = new RuntimeAnimatorController();
			controller.AddState("Idle");
			controller.AddState("Wave", 0.5f, 0, ScriptableObject.CreateInstance<StateExitEventRelayStateMachineBehaviour>());
			controller.AddTransition("Idle", "Wave").AddCondition(AnimatorConditionMode.If, 0f, "Wave");
			controller.AddTransition("Wave", "Idle", 0, 1f);
			var character = new GameObject("Character");
			character.AddComponent<Animator>().runtimeAnimatorController = controller;
			var adapter = character.AddComponent<AnimatorStateMachineAdapter>();
			var errors = new List<string>();
			Application.LogCallback onLog = (message, stack, type) => { if (type == LogType.Exception || type == LogType.Error) errors.Add(message); };
			Application.logMessageReceived += onLog;
			int ended = 0;
			// As the pathfinding character handles a command animation.
			StateEventCallback onEnded = null;
			onEnded = () =>
			{
				adapter.RemoveAnimatorStateCallback("Wave", AnimatorStateEventBitmask.StateExit, onEnded);
				ended++;
			};
			try
			{
				adapter.AddAnimatorStateCallback("Wave", AnimatorStateEventBitmask.StateExit, onEnded);
				adapter.SetTrigger("Wave");
				Engine.Run(30);
				adapter.SetTrigger("Wave");
				Engine.Run(30);
			}
			finally
			{
				// Unhooked in finally so the log handler never outlives the test, even when a run
				// throws.
				Application.logMessageReceived -= onLog;
			}

			Assert.Equal(1, ended);
			Assert.Empty(errors);
		}
	}
}
