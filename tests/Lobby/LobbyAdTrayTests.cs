/*
 * Checks the lobby ad tray's animator layout as its ad buttons appear. The test writes small local
 * files for a promotion's icon and picture, sets the platform environment variable, and loads
 * rewarded-video and promotion config into game context. It then starts the lobby inside a
 * FakeGameServer scope: at first only the watch button shows and the tray is in its OneAd state,
 * and after login the promotion button shows and the tray moves to TwoAd. The finally block stops
 * the app, restores the variable and deletes the files.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Belsavel.Ads;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.RewardedVideoAds;
using Belsavel.RewardedVideoAds;
using Belsavel.Tests.Game;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Lobby
{
	/// <summary>The lobby's ad tray: its layout follows how many of its two ad buttons show.</summary>
	public class LobbyAdTrayTests
	{
		/// <summary>
		/// True when the tray's animator is currently in the named state on layer 0.
		/// </summary>
		static bool In(Component tray, string state)
		{
			return tray.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		[Fact]
		public void TheTrayTakesTheOneAdLayoutForTheWatchButtonAndTheTwoAdLayoutOnceThePromoShowsToo()
		{
			string folder = Path.Combine(Application.persistentDataPath, "LobbyAdTrayTests");
			Directory.CreateDirectory(folder);
			string icon = Path.Combine(folder, "icon.png");
			string picture = Path.Combine(folder, "portrait.png");
			// One-byte files that the promotion's file URLs point to.
			File.WriteAllBytes(icon, new byte[] { 1 });
			File.WriteAllBytes(picture, new byte[] { 2 });
			// In the editor the app has its stand-in video, always available (the ads SDK plays on devices only).
			string platform = System.Environment.GetEnvironmentVariable("UNITY_PLATFORM");
			// The old value is kept so the finally block can restore it.
			System.Environment.SetEnvironmentVariable("UNITY_PLATFORM", "OSXEditor");
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			// Assets are initialized before login and given two frames before the config is sent.
			AssetManager.Instance.InitializeBeforeLogin();
			Engine.Run(2);
			// A watch-to-earn reward for the tray's placement, and a cross-promotion.
			var placements = new RewardedVideoAdsRewardPlacementToSequenceDictionaryMessage();
			// The daily bonus placement maps to reward sequence 7.
			placements.data[(int)RewardedVideoAdsPlacement.RewardedVideoAdsPlacementDailyBonus] = new RewardedVideoAdsRewardPlacementToSequenceMessage { sequenceId = 7 };
			var sequences = new RewardedVideoAdsRewardSequenceIdToSequenceDictionaryMessage();
			// Sequence 7 has a 3600-second cooldown and one entry paying 5 of currency 3.
			sequences.data[7] = new RewardedVideoAdsRewardSequenceMessage { sequenceId = 7, cooldown = 3600, rewards = new List<RewardedVideoAdsRewardSequenceEntryMessage>
			{
				new RewardedVideoAdsRewardSequenceEntryMessage { sequenceId = 7, sequenceIndex = 1, rewardType = "Currency", rewardId = 3, quantity = 5, currencyRewardGroup = new GameCurrencyAmountGroupMessage(3, 5) }
			} };
			var promotion = new PromotionAdsMessage
			{
				icon = new PromotionAdIconMessage
				{
					imageUrl = "file://" + icon,
					dialog = new PromotionAdDialogMessage { installUrl = "https://store.example/other-game", portraitImageUrl = "file://" + picture },
				},
			};
			var context = new GameContextMessage();
			context.keys = new[] { "RewardedVideoAdsConfig", "PromotionAds" };
			context.values = new[] { new SelfDescribingProtobufMessage(new RewardedVideoAdsConfigMessage { placements = placements, sequences = sequences }), new SelfDescribingProtobufMessage(promotion) };
			// The config is sent through the change event controller's game context before the app
			// starts.
			ChangeEventController.Instance.gameContext.UpdateFromServer(ProtobufMessage.Serialize(context));
			try
			{
				using (new FakeGameServer())
				{
					app.Start();
					// Two frames after start let the tray settle before its buttons and state are
					// read.
					Engine.Run(2);
					LobbyAdTray tray = Assert.Single(app.canvas.GetComponentsInChildren<LobbyAdTray>());
					XPromoButton promo = tray.GetComponentInChildren<XPromoButton>(true);
					Assert.True(tray.GetComponentInChildren<RewardedVideoAdsIcon>().IsVisible);
					Assert.False(promo.IsVisible);
					Assert.True(In(tray, "OneAd"));

					// Logging in makes the promotion show; the loop waits up to 200 frames, 5 ms
					// apart, for its button.
					LoginController.Instance.Login(true);
					for (int i = 0; i < 200 && !promo.IsVisible; i++)
					{
						Engine.Run(1);
						Thread.Sleep(5);
					}
					// Two more frames let the animator move to the two-ad state.
					Engine.Run(2);

					Assert.True(promo.IsVisible);
					Assert.True(In(tray, "TwoAd"));
				}
			}
			finally
			{
				app.Stop();
				System.Environment.SetEnvironmentVariable("UNITY_PLATFORM", platform);
				Directory.Delete(folder, true);
			}
		}
	}
}
