namespace Belsavel.Core
{
	/// <summary>
	/// A download that could not be queued: finished at once, with the error and no asset.
	/// </summary>
	public class DownloadRequestError<T> : DownloadRequest<T> where T : class
	{
		private readonly string _error;

		public DownloadRequestError(string error) : base(null)
		{
			_error = error;
		}

		public override string Error
		{
			get { return _error; }
		}

		public override T DownloadAsset
		{
			get { return null; }
		}

		public override bool IsFinished
		{
			get { return true; }
		}

		public override float Progress
		{
			get { return 1f; }
		}

		public override bool keepWaiting
		{
			get { return false; }
		}
	}
}
