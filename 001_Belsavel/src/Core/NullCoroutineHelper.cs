namespace Belsavel.Core
{
	/// <summary>
	/// A coroutine helper for work that never started (nothing to load): never running, and its
	/// calls do nothing.
	/// </summary>
	public class NullCoroutineHelper : ICoroutineHelper
	{
		public static readonly NullCoroutineHelper Instance = new NullCoroutineHelper();

		public void Pause()
		{
		}

		public void Resume()
		{
		}

		public bool IsPaused()
		{
			return false;
		}

		public void Start()
		{
		}

		public void Stop()
		{
		}

		public bool IsRunning()
		{
			return false;
		}
	}
}
