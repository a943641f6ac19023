using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.RewardedVideoAds
{
	/// <summary>
	/// The player's watched videos, kept for this session ("RewardedVideoAdsUserViews" carries no
	/// field the client reads). The limiters of the config bound how often a video may be watched:
	/// the limiter at index i (in ascending order of seconds) says the (i+1)-th newest view must be
	/// older than its seconds. Example: limiters 60 and 3600 allow one video a minute and two an hour.
	/// </summary>
	public class RewardedVideoAdsUserViews : GameContextModel<RewardedVideoAdsUserViewsMessage>, IRewardedVideoAdsUserViews
	{
		private readonly List<int> _seenVideoTimestamps = new List<int>();
		private readonly Dictionary<int, UserRewardedVideoAdsRewardSequenceDataMessage> _sequences = new Dictionary<int, UserRewardedVideoAdsRewardSequenceDataMessage>();

		public int SecondsUntilNextVideo()
		{
			List<int> windows = LimiterWindows();
			long now = TimeUtils.Now;
			long wait = 0;
			for (int i = 0; i < windows.Count && i < _seenVideoTimestamps.Count; ++i)
			{
				int seen = _seenVideoTimestamps[_seenVideoTimestamps.Count - 1 - i];
				wait = Math.Max(wait, seen + windows[i] - now);
			}
			return (int)wait;
		}

		/// <summary>
		/// Records a watched video and forgets those older than the longest limiter window.
		/// </summary>
		public void AddSeenVideoTimestamp(int timestamp)
		{
			_seenVideoTimestamps.Add(timestamp);
			_seenVideoTimestamps.Sort();
			List<int> windows = LimiterWindows();
			int oldest = timestamp - (windows.Count > 0 ? windows[windows.Count - 1] : 0);
			_seenVideoTimestamps.RemoveAll(t => t < oldest);
		}

		/// <summary>
		/// The limiter windows of the current config, in seconds, shortest first.
		/// </summary>
		private static List<int> LimiterWindows()
		{
			List<RewardedVideoAdsLimiterMessage> limiter = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig().Limiter;
			List<int> windows = new List<int>();
			for (int i = 0; i < limiter.Count; ++i)
				windows.Add(limiter[i].seconds);
			windows.Sort();
			return windows;
		}

		/// <summary>
		/// The progress of a sequence, created empty (never started) on first use.
		/// </summary>
		public UserRewardedVideoAdsRewardSequenceDataMessage UserViewsForSequence(int sequenceId)
		{
			UserRewardedVideoAdsRewardSequenceDataMessage views;
			if (!_sequences.TryGetValue(sequenceId, out views))
			{
				views = new UserRewardedVideoAdsRewardSequenceDataMessage();
				_sequences[sequenceId] = views;
			}
			return views;
		}

		protected override void HandleDataUpdated(RewardedVideoAdsUserViewsMessage data)
		{
		}
	}
}
