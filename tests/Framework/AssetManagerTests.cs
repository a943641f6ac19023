/*
 * Exercises AssetManager and PrefabLoader as the pre-login managers set them up. An asset key from
 * the shipped manifests loads at once, and an unknown key gives an error. A prefab given back to
 * PrefabLoader is pooled and reused under a new parent. A failed prefab load in the started app
 * still delivers an object and queues a tracker change event. The pooling test clears the default
 * pool afterwards so its object does not reach other tests.
 */
using System;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.Initialization;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class AssetManagerTests
	{
		/// <summary>The pre-login managers as SharedInit creates them: the AssetManager reads the shipped manifests.</summary>
		static void StartPreLoginManagers()
		{
			// Protobuf setup comes before the managers are instantiated; the two frames then let
			// them finish initializing.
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
			// Subscribed before startup because the manifest preload is raised while the managers
			// start.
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
				// No frames run after this call, so the pooled object must be handed out
				// synchronously.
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

		/// <summary>From the start: the scene's performance tracker reports a prefab that fails to load.</summary>
		[Fact]
		public void AFailedPrefabLoadGivesAStandInAndIsReportedToTheServer()
		{
			using (var app = new StartedApp())
			{
				var hud = new GameObject("HUD");
				GameObject loaded = null;
				bool failed = false;

				PrefabLoader.InstantiateOnObject(hud, "NoSuchView", obj => loaded = obj, () => failed = true);
				app.Frames(2);

				Assert.True(failed);
				Assert.Same(hud.transform, loaded.transform.parent);
				Assert.Contains(ChangeEventController.Instance.ChangeEvents.ToArray(), e => e is TrackerChangeEventMessage && ((TrackerChangeEventMessage)e).key == "prefabLoaderFailure" && ((TrackerChangeEventMessage)e).value == "NoSuchView");
			}
		}
	}
}
