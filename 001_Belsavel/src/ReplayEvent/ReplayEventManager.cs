using System.Collections.Generic;

namespace Belsavel.ReplayEvent
{
	/// <summary>
	/// Knows the replay event running now and the player's latest progress in each event, which
	/// is ahead of the score the server put on the leaderboards.
	/// </summary>
	public class ReplayEventManager
	{
		static ReplayEventManager _instance;

		readonly Dictionary<IReplayEvent, long> _cachedProgress = new Dictionary<IReplayEvent, long>();

		public static ReplayEventManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ReplayEventManager();
				}
				return _instance;
			}
		}

		/// <summary>
		/// Null while no event runs.
		/// </summary>
		public IReplayEvent CurrentReplayEvent { get; set; }

		public IReplayEvent GetCurrentReplayEvent()
		{
			return CurrentReplayEvent;
		}

		public void CacheReplayEventProgress(IReplayEvent replayEvent, long progress)
		{
			_cachedProgress[replayEvent] = progress;
		}

		/// <summary>
		/// 0 for an event with no progress yet (or no event).
		/// </summary>
		public long GetCachedReplayEventProgress(IReplayEvent replayEvent)
		{
			long progress;
			if (replayEvent == null || !_cachedProgress.TryGetValue(replayEvent, out progress))
			{
				return 0;
			}
			return progress;
		}
	}
}
