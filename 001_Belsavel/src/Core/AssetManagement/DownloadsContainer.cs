using System.Collections.Generic;

namespace Belsavel.Core.AssetManagement
{
	/// <summary>
	/// Queues downloads and runs at most maxActive of them at once. Finished downloads make room
	/// for queued ones whenever StartNextDownload runs, which each request also does while it is
	/// waited on.
	/// </summary>
	public class DownloadsContainer
	{
		private readonly int _maxActive;
		private readonly Queue<Download> _queued = new Queue<Download>();
		private readonly List<Download> _active = new List<Download>();

		public DownloadsContainer(int maxActive)
		{
			_maxActive = maxActive;
		}

		public DownloadRequest<T> QueueDownload<T>(Download download) where T : class
		{
			_queued.Enqueue(download);
			return new ContainedDownloadRequest<T>(download, this);
		}

		public void StartNextDownload()
		{
			_active.RemoveAll(d => d.IsFinished);
			while (_active.Count < _maxActive && _queued.Count > 0)
			{
				Download next = _queued.Dequeue();
				if (next.IsCanceled)
					continue;
				next.StartRequest();
				_active.Add(next);
			}
		}

		/// <summary>
		/// Cancels every queued and active download.
		/// </summary>
		public void Cleanup()
		{
			foreach (Download d in _queued)
				d.CancelRequest();
			foreach (Download d in _active)
				d.CancelRequest();
			_queued.Clear();
			_active.Clear();
		}

		private class ContainedDownloadRequest<T> : DownloadRequest<T> where T : class
		{
			private readonly DownloadsContainer _container;

			public ContainedDownloadRequest(Download download, DownloadsContainer container) : base(download)
			{
				_container = container;
			}

			public override bool keepWaiting
			{
				get
				{
					_container.StartNextDownload();
					return base.keepWaiting;
				}
			}
		}
	}
}
