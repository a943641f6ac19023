using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.GameContext;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework4
{
	public class MatchReferenceResolutionTests
	{
		static void Match(int referenceWidth, int referenceHeight)
		{
			var store = new GameContextStore();
			GameContextModel<ISharedConstants, SharedConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage
			{
				matchReferenceResolution = true, referenceResolutionWidth = referenceWidth, referenceResolutionHeight = referenceHeight, minDownsizePercentage = 0.5f
			} });
			MatchReferenceResolutionManager.FinishInitialization();
		}

		[Fact]
		public void AScreenLargerThanTheReferenceIsScaledDownAndASmallerOneIsLeftAsItStarted()
		{
			Engine.Reset();
			MatchReferenceResolutionManager.Initialize();
			try
			{
				Match(720, 1280);
				Assert.Equal(new[] { 720, 1280 }, new[] { Screen.width, Screen.height });

				Match(1440, 2560);
				Assert.Equal(new[] { 1080, 1920 }, new[] { Screen.width, Screen.height });
			}
			finally
			{
				MatchReferenceResolutionManager.MatchReferenceResolution = false;
				Engine.Run(3);
			}
		}
	}
}
