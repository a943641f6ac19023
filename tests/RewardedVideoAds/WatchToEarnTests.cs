/*
 * Covers the rewarded-video flow at three depths: a model alone logging a click row, a lobby app
 * paying a reward and muting music, and a full start ending in the failure message. The first two
 * swap process-wide state: the ads config and playback factories, the logger's folder, and the
 * UNITY_PLATFORM variable. They restore it in finally blocks so later tests see the originals.
 * PushDailyBonusSequence must run before app.Start, so the icon reads the pushed sequence.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Belsavel.Audio;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.RewardedVideoAds;
using Belsavel.RewardedVideoAds;
using Belsavel.S8Log;
using Belsavel.Tests.Game;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.RewardedVideoAds
{
	public class WatchToEarnTests
	{
		[Fact]
		public void TappingWatchInTheDailyBonusDialogWritesAClickRowWithItsChannelAndView()
		{
			// Resets the engine before the test so objects from an earlier test are not in the
			// scene.
			Engine.Reset();
			// The native categories outlive the logger; this one writes its rows to a folder of its own.
			string folder = Path.Combine(Application.persistentDataPath, "WatchToEarnTests");
			// Deletes any folder left by an earlier run, so the single-row assertion sees only
			// this test's rows.
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			// Saves the factories' current objects so the finally block can put them back after
			// the Null replacements.
			IRewardedVideoAdsConfig config = RewardedVideoAdsConfigFactory.GetRewardedVideoAdsConfig();
			IRewardedVideoAdsPlaybackManager playback = RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager();
			try
			{
				// The file URL sends each log category to its own file in this folder, named after
				// the category with a .log suffix.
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

				// Assert.Single requires exactly one row; the Click row is the only one PlayVideo
				// writes here.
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

		/// <summary>
		/// Each entry belongs to sequence 7 and pays currency 3, the same currency that holds 100
		/// in the wallet the push sets up.
		/// </summary>
		static RewardedVideoAdsRewardSequenceEntryMessage Coins(int index, int amount)
		{
			return new RewardedVideoAdsRewardSequenceEntryMessage { sequenceId = 7, sequenceIndex = index, rewardType = "Currency", rewardId = 3, quantity = amount, currencyRewardGroup = new GameCurrencyAmountGroupMessage(3, amount) };
		}

		/// <summary>The app's watch-to-earn data: the daily bonus placement's sequence of coin rewards, 100 coins in the wallet.</summary>
		static void PushDailyBonusSequence(RewardedVideoAdsConfigMessage config)
		{
			var placements = new RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage();
			// The daily bonus placement's integer value is the key, and it maps the placement to
			// sequence 7.
			placements.data[(int)RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus] = new RewardedVideoAdsRewardPlacementToSequenceMessage { sequenceId = 7 };
			var sequences = new RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage();
			// The sequence indexes run 1 then 2, so the first reward is 5 coins and the next is
			// 10.
			sequences.data[7] = new RewardedVideoAdsRewardSequenceMessage { sequenceId = 7, cooldown = 3600, rewards = new List<RewardedVideoAdsRewardSequenceEntryMessage> { Coins(1, 5), Coins(2, 10) } };
			config.placements = placements;
			config.sequences = sequences;
			var context = new GameContextMessage();
			// Keys and values are parallel arrays: each key names the message at the same index.
			context.keys = new[] { "RewardedVideoAdsConfig", "UserGameCurrencyList" };
			context.values = new[]
			{
				new SelfDescribingProtobufMessage(config),
				new SelfDescribingProtobufMessage(new UserGameCurrencyListMessage { values = new[] { new GameCurrencyAmountMessage(3, 100) } })
			};
			// Goes through the same path as a server update, so a GameContextController must
			// already be in the scene.
			Object.FindObjectOfType<GameContextController>().UpdateFromServer(ProtobufMessage.Serialize(context));
		}

		[Fact]
		public void TheLobbyIconOffersTheSequencesNextRewardAndAWatchedVideoMutesTheMusicPaysTheRewardAndMovesOn()
		{
			// In the editor the app plays its stand-in video, which always succeeds (the ads SDK plays on devices only).
			string platform = System.Environment.GetEnvironmentVariable("UNITY_PLATFORM");
			// The platform value is saved first and restored in finally, since the environment is
			// shared by the whole process.
			System.Environment.SetEnvironmentVariable("UNITY_PLATFORM", "OSXEditor");
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			try
			{
				PushDailyBonusSequence(new RewardedVideoAdsConfigMessage());
				app.Start();
				// The icon is on screen and shows the first entry's quantity, 5.
				RewardedVideoAdsIcon icon = Assert.Single(app.canvas.GetComponentsInChildren<RewardedVideoAdsIcon>());
				Assert.True(icon.IsVisible);
				Assert.Equal("5", icon.GetComponentInChildren<FontController>().text);

				// The player has music on; the app mutes it while the video plays.
				UserInfo.Instance.MusicSoundEnabled = true;
				AudioSource music = AudioController.Instance.GetComponent<AudioSource>();
				var volumes = new List<float>();
				// Records the music volume when playback starts; the Add after PlayVideo records
				// it again after playback returns.
				RewardedVideoAdsPlaybackManagerFactory.GetRewardedVideoAdsPlaybackManager().WillPlayVideo += () => volumes.Add(music.volume);
				var model = new RewardedVideoAdsModel(new RewardedVideoAdsModelConfig { placement = RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus });
				model.PlayVideo(false);
				volumes.Add(music.volume);

				// Worked example: the wallet goes from 100 to 105 after the first reward, and the
				// icon moves on to the second entry, 10. The volumes show 0 during the video and 1
				// afterwards.
				Assert.Equal(VideoAdState.WatchSucceeded, model.ViewState);
				Assert.Equal(105, CurrencyManagerFactory.GetCurrencyManager().GetUserCurrency(3).Amount);
				Assert.Equal("10", icon.GetComponentInChildren<FontController>().text);
				Assert.Equal(new[] { 0f, 1f }, volumes);
			}
			finally
			{
				app.Stop();
				System.Environment.SetEnvironmentVariable("UNITY_PLATFORM", platform);
			}
		}

		/// <summary>
		/// From the start, on a device (the ads SDK with the server's credentials, which has no video):
		/// the lobby's watch-to-earn opens its dialog offering the next reward; Watch now asks the SDK,
		/// the busy dialog closes when it answers and the failure message shows with its texts and OK.
		/// </summary>
		[Fact]
		public void FromTheStartOnADeviceWithNoAdTheWatchDialogsButtonEndsInTheFailureMessage()
		{
			// StartedApp is disposed at the end of the using block, which tears the started app
			// down even when an assertion fails.
			using (var app = new StartedApp())
			{
				app.Press("AdTray/WatchToEarn");
				Transform dialog = Assert.Single(Object.FindObjectsOfType<RewardedVideoAdsView>()).transform;
				// The dialog offers the same first reward as the lobby icon, shown as x5.
				Assert.Equal("x5", dialog.Find("Reward/Amount").GetComponent<Text>().text);
				Assert.Contains("Watch a video to earn Gems!", dialog.GetComponentsInChildren<Text>().Select(t => t.text));
				app.Press("WatchToEarnDialog/WatchNowButton", 10);

				ViewManager canvas = ViewManagerRegistry.MainViewManager;
				// The processing dialog must be gone before the message dialog is checked.
				Assert.DoesNotContain(canvas.GetComponentsInChildren<Dialog>(), d => d.name.StartsWith("ProcessingViewDialog"));
				Transform message = canvas.GetComponentsInChildren<Dialog>().Single(d => d.name.StartsWith("MessageDialog")).transform;
				Assert.Equal(new[] { "Sorry", "No video is available right now." }, new[] { "Header", "Body" }.Select(path => message.Find(path).GetComponent<Text>().text));
				// Its one button, the prefab's OK, closes it, and it alone.
				Assert.Equal("OK", message.Find("FirstButton/Label").GetComponent<Text>().text);
				// Pressing OK closes only the message; the next line checks that the rewarded
				// video dialog is still present.
				app.Press("MessageDialog/FirstButton");
				Assert.DoesNotContain(canvas.GetComponentsInChildren<Dialog>(), d => d.name.StartsWith("MessageDialog"));
				Assert.NotNull(Object.FindObjectOfType<RewardedVideoAdsView>());
			}
		}
	}
}
