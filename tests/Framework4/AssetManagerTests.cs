using System;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using Belsavel.PerformanceTracking;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework4
{
	public class AssetManagerTests
	{
		/// <summary>The pre-login managers as SharedInit creates them: the AssetManager reads the shipped manifests.</summary>
		static void StartPreLoginManagers()
		{
			ProtobufInit.Initialize();
			InitializableObjectManager.InstantiateAndInitializeObjects("Prefabs/Initialization/Managers/PreLoginInit", false, null, () => { });
			Engine.Run(2);
		}

		[Fact]
		public void BeforeLoginTheShippedManifestsLetAResourcesAssetLoadByItsKey()
		{
			Engine.Reset();
			bool preloaded = false;
			System.Action onPreloaded = () => preloaded = true;
			AssetManager.OnClientManifestPreloaded += onPreloaded;
			StartPreLoginManagers();
			AssetManager.OnClientManifestPreloaded -= onPreloaded;

			AssetLoadRequest request = AssetManager.Instance.LoadAsset("FloatingText.prefab");

			Assert.True(preloaded);
			Assert.True(request.IsFinished);
			Assert.Null(request.Error);
			Assert.Equal("FloatingText", request.Asset<GameObject>().name);
			Assert.NotNull(AssetManager.Instance.LoadAsset("NoSuchView.prefab").Error);
		}

		[Fact]
		public void ALoadedPrefabGivenBackIsPooledAndHandedOutAgainUnderTheNextParent()
		{
			Engine.Reset();
			StartPreLoginManagers();
			var hud = new GameObject("HUD");
			var card = new GameObject("Card");
			GameObject first = null, second = null;
			try
			{
				PrefabLoader.InstantiateOnObject(hud, "FloatingText", obj => first = obj);
				Engine.Run(2);
				PrefabLoader.DestroyObject(first, "FloatingText");
				PrefabLoader.InstantiateOnObject(card, "FloatingText", obj => second = obj);

				Assert.NotNull(first.GetComponent<Belsavel.UI.FollowRectTransformUIObject>());
				Assert.Same(first, second);
				Assert.Same(card.transform, second.transform.parent);
				Assert.True(second.activeSelf);
			}
			finally
			{
				ObjectPoolFactory.GetObjectPool().Clear();
			}
		}

		/// <summary>Hands each registered model the data under its key, as the game context does.</summary>

		[Fact]
		public void AFailedPrefabLoadGivesAStandInAndIsReportedToTheServer()
		{
			ChangeEventController controller = StartHelpers.StartControllers(0);
			// The constants are handed to the model directly, without a server.
			var store = new GameContextStore();
			GameContextModel<ISharedConstants, SharedConstants>.Instance.InitGameContextModel(store, "AppConstants", CacheDataType.System);
			store.Send("AppConstants", new AppConstantsMessage { sharedConstants = new SharedConstantsMessage { shouldTrackFailures = true, shouldAlwaysTrackPrefabLoaderFailure = true } });
			StartPreLoginManagers();
			new GameObject("PerformanceTracker").AddComponent<PerformanceTracker>().EnablePerformanceTracking(true);
			Engine.Run(1);
			var hud = new GameObject("HUD");
			GameObject loaded = null;
			bool failed = false;

			PrefabLoader.InstantiateOnObject(hud, "NoSuchView", obj => loaded = obj, () => failed = true);
			Engine.Run(2);

			Assert.True(failed);
			Assert.Same(hud.transform, loaded.transform.parent);
			var tracked = Assert.IsType<TrackerChangeEventMessage>(Assert.Single(controller.ChangeEvents.ToArray()));
			Assert.Equal("prefabLoaderFailure", tracked.key);
			Assert.Equal("NoSuchView", tracked.value);
		}
	}
}
