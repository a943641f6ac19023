namespace Belsavel.Core
{
	/// <summary>
	/// A load that failed before it started: finished at once, with the error and no asset.
	/// </summary>
	public class AssetLoadRequestError : AssetLoadRequest
	{
		private readonly string _error;

		public AssetLoadRequestError(string error)
		{
			_error = error;
		}

		public override string Error
		{
			get { return _error; }
		}

		public override bool IsFinished
		{
			get { return true; }
		}

		public override float Progress
		{
			get { return 1f; }
		}

		public override T Asset<T>()
		{
			return null;
		}
	}
}
