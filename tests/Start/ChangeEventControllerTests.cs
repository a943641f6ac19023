/*
 * Queues one change event and checks its version and time, then checks that a second controller
 * restores it from the offline cache file.
 */
using System.IO;
using Belsavel.CellBoard;
using Belsavel.Core.ChangeEvents;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class ChangeEventControllerTests
	{
		[Fact]
		public void QueuedEventIsWrappedVersionedCachedAndRestoredNextSession()
		{
			// Deleting the cache file first keeps an earlier run's events from being restored
			// here.
			File.Delete(Path.Combine(Application.persistentDataPath, "changeEvents.pb"));
			ChangeEventController controller = StartHelpers.StartControllers(4);
			// UpdateOnAdd is set before the add so the event reaches the cache file that the next
			// controller reads.
			controller.offlineCacheUpdateMode = ChangeEventController.OfflineCacheUpdateMode.UpdateOnAdd;

			controller.AddChangeEvent(new AddCellChangeEventMessage());
			IChangeEvent queued = controller.ChangeEvents.ToArray()[0];
			Assert.IsType<AddCellChangeEvent>(queued);
			// Started at 4, the first event gets version 5, and the game context's version follows
			// it.
			Assert.Equal(5u, queued.ChangeEventMessage.version);
			Assert.NotEqual(0, queued.ChangeEventMessage.time);
			Assert.Equal(5u, controller.gameContext.ChangeEventVersion);

			ChangeEventController next = StartHelpers.StartControllers(0);
			next.RestoreCachedChangeEvents();

			// The restored entry is the message type itself, with its version 5 kept, and the next
			// version to hand out becomes 6.
			IChangeEvent restored = Assert.Single(next.ChangeEvents.ToArray());
			Assert.IsType<AddCellChangeEventMessage>(restored);
			Assert.Equal(5u, restored.ChangeEventMessage.version);
			Assert.Equal(6u, next.ChangeEvents.NextChangeEventVersion);
			Assert.Equal(5u, next.gameContext.ChangeEventVersion);
			// Restoring removes the cache file.
			Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "changeEvents.pb")));
		}
	}
}
