using System.IO;
using Belsavel.Game.RewardedVideoAds;
using Belsavel.RewardedVideoAds;
using Belsavel.S8Log;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.RewardedVideoAds
{
	public class WatchToEarnTests
	{
		[Fact]
		public void TappingWatchInTheDailyBonusDialogWritesAClickRowWithItsChannelAndView()
		{
			Engine.Reset();
			// The native categories outlive the logger; this one writes its rows to a folder of its own.
			string folder = Path.Combine(Application.persistentDataPath, "WatchToEarnTests");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			IRewardedVideoAdsConfig config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
			IRewardedVideoAdsPlaybackManager playback = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
			try
			{
				Singleton<S8Logger>.Instance.logServerUrl = "file://" + folder;
				Singleton<S8Logger>.Instance.Initialize();
				RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(new NullRewardedVideoAdsConfig());
				RewardedVideoAdsPlaybackManagerFactory.SetRewardedVideoAdsPlaybackManager(new NullRewardedVideoAdsPlaybackManager());
				// As DailyBonusViewController configures the watch-to-earn dialog.
				var model = new RewardedVideoAdsModel(new RewardedVideoAdsModelConfig
				{
					viewName = "DailyBonusWatchToEarn",
					channelName = "DailyBonusWatchToEarnDialogWatchButton",
					placement = RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus
				});

				model.PlayVideo(true);

				string row = Assert.Single(File.ReadAllLines(Path.Combine(folder, S8LogRewardedVideoAdsTracker.kCatRewardedVideoAds + ".log")));
				Assert.EndsWith("\tDailyBonusWatchToEarnDialogWatchButton\t1\tDailyBonusWatchToEarn\tClick\t\t0\t0\t0\tTrue", row);
			}
			finally
			{
				RewardedVideoAdsConfigFactory.SetRewardedVideoAdsConfig(config);
				RewardedVideoAdsPlaybackManagerFactory.SetRewardedVideoAdsPlaybackManager(playback);
				Engine.Reset();
			}
		}
	}
}
