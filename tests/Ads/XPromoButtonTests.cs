using System;
using System.IO;
using Belsavel.Ads;
using Belsavel.Ads.UI;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Belsavel.Tests.Ads
{
	public class XPromoButtonTests
	{
		/// <summary>
		/// The seed names its promotion's pictures by their path from the repository's root, where
		/// the host runs; the tests run in their output folder, so the picture is put there too.
		/// </summary>
		internal static void PutThePromotionsPicturesWhereTheHostRuns()
		{
			string picture = Path.Combine("stubs", "Server", "seed", "promo.png");
			Directory.CreateDirectory(Path.GetDirectoryName(picture));
			File.Copy(Path.Combine(AppContext.BaseDirectory, "seed", "promo.png"), picture, true);
		}

		[Fact]
		public void TheLobbyShowsThePromoIconAndAPressOpensThePreloadedDialogAndHidesTheButton()
		{
			PutThePromotionsPicturesWhereTheHostRuns();
			using (var app = new StartedApp())
			{
				app.CloseStartDialogs();
				XPromoButton button = Object.FindObjectOfType<XPromoButton>();
				Assert.True(app.FramesUntil(() => button.IsVisible, 60));

				app.Press("AdTray/XPromo", 3);

				PromotionAdDialogView dialog = Object.FindObjectOfType<PromotionAdDialogView>();
				Assert.True(dialog.gameObject.activeInHierarchy);
				Assert.True(button == null);
				app.Press("PromotionAdDialog/CloseButton", 3);
				Assert.Null(Object.FindObjectOfType<PromotionAdDialogView>());
			}
		}
	}
}
