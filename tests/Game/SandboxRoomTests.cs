/*
 * Builds an animator controller in code: an Idle state and an InitRoom state carrying the sandbox
 * init behaviour, joined by a transition on a "Go" trigger. Firing the trigger lets the behaviour
 * write its parameters from the three cards in BingoGameData, which the asserts then read.
 */
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Sandbox;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class SandboxRoomTests
	{
		[Fact]
		public void TheSandboxRoomPlaysTheLocalGamesCardsAndLeavesOneForThePlayerToDaub()
		{
			Engine.Reset();
			var store = new GameContextStore();
			GameContextModel<GameDataMessage, BingoGameData>.Instance.InitGameContextModel(store, "BingoGameData", CacheDataType.User);
			store.Send("BingoGameData", new GameDataMessage { cards = new[] { new GameCardMessage(), new GameCardMessage(), new GameCardMessage() } });
			var controller = new RuntimeAnimatorController();
			controller.AddState("Idle");
			controller.AddState("InitRoom", 1f, 0, new SandboxInitBingoRoomStateMachineBehaviour());
			// The transition fires only while the "Go" trigger is set.
			controller.AddTransition("Idle", "InitRoom").AddCondition(AnimatorConditionMode.If, 0f, "Go");
			var animator = new GameObject("room").AddComponent<Animator>();
			animator.runtimeAnimatorController = controller;

			animator.SetTrigger("Go");
			// Four frames cover the transition and the behaviour's entry into InitRoom.
			Engine.Run(4);

			Assert.Equal(3, animator.GetInteger("CardCount"));
			// Three cards less the one left for the player gives 2 to auto-daub.
			Assert.Equal(2, animator.GetInteger("AutoDaubCount"));
			Assert.True(animator.GetBool("CanAutoDaub"));
		}
	}
}
