using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Tests.Game;
using Belsavel.Tutorials;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Slots
{
	public class ShowSlotsStateTests
	{
		[Fact]
		public void EnteringTheShowSlotsStateWithTheIntroTutorialSeenOpensTheFreeSpinAtOnce()
		{
			// The lobby of SlotsTests: a free spin is available.
			var app = SlotsTests.SlotsLobby(1);
			try
			{
				// The player has seen the slots intro tutorial (id 0 in these constants).
				var progress = new UserTutorialProgressDictionaryMessage();
				progress.data[AppConstants.Instance.SlotsIntroTutorialId] = new UserTutorialProgressMessage();
				var context = new GameContextMessage { keys = new[] { "UserTutorialProgress" }, values = new[] { new SelfDescribingProtobufMessage(progress) } };
				Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
				Assert.Empty(app.canvas.GetComponentsInChildren<SlotsView>());

				// The lobby HUD's Animator enters the state that offers the free spin.
				var graph = new RuntimeAnimatorController();
				graph.AddState("ShowSlots", 1f, 0, new ShowSlotsStateMachineBehaviour());
				new GameObject("LobbyHUD").AddComponent<Animator>().runtimeAnimatorController = graph;
				Engine.Run(5);

				Assert.Single(app.canvas.GetComponentsInChildren<SlotsView>());
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
