using System;
using System.IO;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using Belsavel.Stubs.Server;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class ChangeEventSyncTests
	{
		/// <summary>Logs in, queues one event (at version 5 after a login that leaves the version at 4) and the next, if given, and flushes them to the server at once.</summary>
		static ChangeEventController LogInAndFlush(StormAPI.APIRequestCallback onSyncError = null, IChangeEvent next = null)
		{
			ChangeEventController controller = StartHelpers.StartControllers(4);
			if (onSyncError != null)
				ChangeEventController.OnSyncError += onSyncError;
			LoginController.Instance.Login(true);
			controller.AddChangeEvent(new TapOnCellChangeEventMessage(7));
			if (next != null)
				controller.AddChangeEvent(next);
			controller.FlushChangeEvents(true, false);
			return controller;
		}

		[Fact]
		public void AcknowledgedBatchLeavesNothingPending()
		{
			using (var server = new FakeGameServer())
			{
				ChangeEventController controller = LogInAndFlush();

				Assert.Single(server.lastApplyChanges.RequestMessage.changeEvents);
				Assert.True(controller.PendingChangeEvents.IsEmpty);
				Assert.True(controller.ChangeEvents.IsEmpty);
				Assert.Equal(5u, controller.gameContext.ChangeEventVersion);
			}
		}

		[Fact]
		public void FailedBatchIsQueuedAgain()
		{
			using (var server = new FakeGameServer())
			{
				server.applyChangesResponse.ErrorMessage = new ErrorMessage("busy", 500);
				ChangeEventController controller = LogInAndFlush();

				Assert.True(controller.PendingChangeEvents.IsEmpty);
				IChangeEvent requeued = Assert.Single(controller.ChangeEvents.ToArray());
				Assert.Equal(5u, requeued.ChangeEventMessage.version);
			}
		}

		[Fact]
		public void SyncErrorRestartsTheQueuesAtTheServerVersion()
		{
			// The server stand-in's login puts the player at its version 0; it applies the first event
			// (1) and cannot apply the second (2: a pack it does not have), so the queues start over at 2.
			using (var server = new GameServer(Path.Combine(AppContext.BaseDirectory, "seed", "context.json")) { Output = null })
			{
				AppConfig.Instance.Domain = "127.0.0.1:" + server.Start(0);
				ResponseMessage syncError = null;
				StormAPI.APIRequestCallback onSyncError = (request, response) => syncError = response;
				ChangeEventController controller = LogInAndFlush(onSyncError, new ShownPackChangeEventMessage { packId = 99 });
				ChangeEventController.OnSyncError -= onSyncError;

				Assert.NotNull(syncError);
				Assert.True(controller.ChangeEvents.IsEmpty);
				Assert.Equal(2u, controller.ChangeEvents.NextChangeEventVersion);
			}
		}
	}
}
