/*
 * Checks that a DownloadsContainer built with 1 starts only the first queued download and starts
 * the next once that one finishes. It also checks that Cleanup ends a download still in the queue
 * with an error.
 */
using System.IO;
using Belsavel.Core;
using Belsavel.Core.AssetManagement;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class DownloadsContainerTests
	{
		[Fact]
		public void QueuedDownloadStartsOnceAnActiveOneHasFinished()
		{
			string file = Path.GetTempFileName();
			File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
			var container = new DownloadsContainer(1);
			var first = new Download(file);
			var second = new Download(file);

			DownloadRequest<byte[]> firstRequest = container.QueueDownload<byte[]>(first);
			DownloadRequest<byte[]> secondRequest = container.QueueDownload<byte[]>(second);
			container.StartNextDownload();

			Assert.True(first.IsStarted);
			Assert.False(second.IsStarted);
			var clock = System.Diagnostics.Stopwatch.StartNew();
			// Polls every 10 ms for at most 5 s, so a stalled queue fails the assertion below
			// instead of hanging the test.
			while (secondRequest.keepWaiting && clock.ElapsedMilliseconds < 5000)
				System.Threading.Thread.Sleep(10);
			Assert.False(secondRequest.keepWaiting);
			Assert.True(second.IsStarted);
			Assert.Equal(new byte[] { 1, 2, 3 }, secondRequest.DownloadAsset);
			Assert.Equal(new byte[] { 1, 2, 3 }, firstRequest.DownloadAsset);
		}

		[Fact]
		public void CleanupCancelsQueuedDownloads()
		{
			var container = new DownloadsContainer(1);
			// No StartNextDownload call is made, so Cleanup meets this download still queued.
			var download = new Download("file:///nowhere");
			DownloadRequest<byte[]> request = container.QueueDownload<byte[]>(download);

			container.Cleanup();

			Assert.True(request.IsFinished);
			Assert.NotNull(request.Error);
		}
	}
}
