/*
 * Reads each wrapped request again on every property call, and counts a null entry as finished,
 * free of errors and fully progressed.
 */
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Several requests seen as one: finished when all are, the first error found, and the mean
	/// progress.
	/// </summary>
	public class BatchAsyncRequest : IAsyncRequest
	{
		private readonly List<IAsyncRequest> _requests;

		public BatchAsyncRequest(List<IAsyncRequest> requests)
		{
			// A null list becomes an empty one, so the batch is finished at once with progress 1.
			_requests = requests ?? new List<IAsyncRequest>();
		}

		public string Error
		{
			get
			{
				foreach (IAsyncRequest request in _requests)
				{
					if (request != null && !string.IsNullOrEmpty(request.Error))
					{
						return request.Error;
					}
				}
				return null;
			}
		}

		public bool IsFinished
		{
			get { return _requests.TrueForAll(request => request == null || request.IsFinished); }
		}

		public float Progress
		{
			get
			{
				if (_requests.Count == 0)
				{
					return 1f;
				}

				float progress = 0f;
				foreach (IAsyncRequest request in _requests)
				{
					// Example: progress 0.5, progress 1 and a null entry sum to 2.5, giving 2.5 /
					// 3 ≈ 0.83.
					progress += request != null ? request.Progress : 1f;
				}
				return progress / _requests.Count;
			}
		}
	}
}
