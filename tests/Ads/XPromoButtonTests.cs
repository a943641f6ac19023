using System.Collections.Generic;
using System.IO;
using System.Threading;
using Belsavel.Ads;
using Belsavel.Ads.UI;
using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.Tests.Game;
using Belsavel.Tests.Start;
using Belsavel.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Belsavel.Tests.Ads
{
	public class XPromoButtonTests
	{
		/// <summary>Runs frames (the downloads finish on other threads) until the condition holds.</summary>
		static void RunUntil(System.Func<bool> condition)
		{
			for (int i = 0; i < 200 && !condition(); i++)
			{
				Engine.Run(1);
				Thread.Sleep(5);
			}
		}

		[Fact]
		public void AfterLoginTheLobbyShowsThePromoIconAndAPressOpensThePreloadedDialogAndHidesTheButton()
		{
			string folder = Path.Combine(Application.persistentDataPath, "XPromoButtonTests");
			Directory.CreateDirectory(folder);
			string icon = Path.Combine(folder, "icon.png");
			string picture = Path.Combine(folder, "portrait.png");
			File.WriteAllBytes(icon, new byte[] { 1 });
			File.WriteAllBytes(picture, new byte[] { 2 });
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			// The pre-login init has the asset manager read the shipped manifests.
			AssetManager.Instance.InitializeBeforeLogin();
			Engine.Run(2);
			var promotion = new PromotionAdsMessage
			{
				icon = new PromotionAdIconMessage
				{
					imageUrl = "file://" + icon,
					dialog = new PromotionAdDialogMessage { installUrl = "https://store.example/other-game", portraitImageUrl = "file://" + picture },
				},
			};
			var context = new GameContextMessage();
			context.keys = new[] { "PromotionAds" };
			context.values = new[] { new SelfDescribingProtobufMessage(promotion) };
			ChangeEventController.Instance.gameContext.UpdateFromServer(ProtobufMessage.Serialize(context));
			var shown = new List<bool>();
			try
			{
				using (new FakeGameServer())
				{
					app.Start();
					XPromoButton button = app.canvas.GetComponentInChildren<XPromoButton>(true);
					button.VisibilityUpdated += visible => shown.Add(visible);
					Assert.False(button.GetComponent<Image>().enabled);

					LoginController.Instance.Login(true);
					PromotionAdDialogView dialog = null;
					RunUntil(() =>
					{
						dialog = app.canvas.GetComponentInChildren<PromotionAdDialogView>(true);
						return button.IsVisible && dialog != null && dialog.transform.Find("Image").GetComponent<Image>().enabled;
					});

					Assert.True(button.GetComponent<Image>().enabled);
					Assert.False(dialog.gameObject.activeSelf);

					button.OnButtonPressed();
					Engine.Run(3);

					Assert.True(dialog.gameObject.activeInHierarchy);
					Assert.True(button == null);
					Assert.Equal(new[] { true, false }, shown);
				}
			}
			finally
			{
				app.Stop();
				Directory.Delete(folder, true);
			}
		}
	}
}
