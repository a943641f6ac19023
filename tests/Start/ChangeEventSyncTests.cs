using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class ChangeEventSyncTests
	{
		/// <summary>Logs in, queues one event at version 5 and flushes it to the server at once.</summary>
		static ChangeEventController LogInAndFlush(FakeGameServer server, StormAPI.APIRequestCallback onSyncError = null)
		{
			ChangeEventController controller = StartHelpers.StartControllers(4);
			if (onSyncError != null)
				ChangeEventController.OnSyncError += onSyncError;
			LoginController.Instance.Login(true);
			controller.AddChangeEvent(new TapOnCellChangeEventMessage(7));
			controller.FlushChangeEvents(true, false);
			return controller;
		}

		[Fact]
		public void AcknowledgedBatchLeavesNothingPending()
		{
			using (var server = new FakeGameServer())
			{
				ChangeEventController controller = LogInAndFlush(server);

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
				ChangeEventController controller = LogInAndFlush(server);

				Assert.True(controller.PendingChangeEvents.IsEmpty);
				IChangeEvent requeued = Assert.Single(controller.ChangeEvents.ToArray());
				Assert.Equal(5u, requeued.ChangeEventMessage.version);
			}
		}

		[Fact]
		public void SyncErrorRestartsTheQueuesAtTheServerVersion()
		{
			using (var server = new FakeGameServer())
			{
				server.applyChangesResponse.ErrorMessage = new ErrorMessage("out of sync", 409);
				server.applyChangesResponse.ErrorMessage.errorType = ErrorMessage.ErrorType.UnknownFieldsError;
				server.applyChangesResponse.gameContext = StartHelpers.Context(9);
				ResponseMessage syncError = null;
				StormAPI.APIRequestCallback onSyncError = (request, response) => syncError = response;
				ChangeEventController controller = LogInAndFlush(server, onSyncError);
				ChangeEventController.OnSyncError -= onSyncError;

				Assert.NotNull(syncError);
				Assert.True(controller.ChangeEvents.IsEmpty);
				Assert.Equal(10u, controller.ChangeEvents.NextChangeEventVersion);
			}
		}
	}
}
