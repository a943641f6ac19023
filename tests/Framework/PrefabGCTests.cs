using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Tests.Start;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Framework
{
	public class PrefabGCTests
	{
		/// <summary>
		/// Loads a prefab through the PrefabLoader, destroys the instance and runs frames: true when the
		/// asset's cached load is gone (a later load is a new request). The loop visits one tracked
		/// prefab a fixed update, and the manager keeps those of earlier tests, so it may take many
		/// frames: short ones, so the game clock later tests read barely moves.
		/// </summary>
		static bool UnusedPrefabIsCollected()
		{
			var hud = new GameObject("HUD");
			GameObject loaded = null;
			PrefabLoader.InstantiateOnObject(hud, "FloatingText", obj => loaded = obj);
			Engine.Run(2);
			AssetLoadRequest cached = AssetManager.Instance.LoadAsset("FloatingText.prefab");
			Object.Destroy(loaded);
			for (int frame = 0; frame < 600; frame++)
			{
				Engine.Run(1, 0.001f);
				if (!ReferenceEquals(cached, AssetManager.Instance.LoadAsset("FloatingText.prefab")))
					return true;
			}
			return false;
		}

		[Fact]
		public void TheAutomatedGCCollectsAnUnusedPrefabOnlyWhenTheServerSupportsPrefabGC()
		{
			ChangeEventController controller = StartHelpers.StartControllers(0);
			new GameContextModelLoaderCore().LoadModels(controller.gameContext);
			InitializableObjectManager.InstantiateAndInitializeObjects("Prefabs/Initialization/Managers/PreLoginInit", false, null, () => { });
			Engine.Run(2);
			try
			{
				// SharedInit starts the GC before the server has told the app version's features.
				PrefabLoader.InitializeGC();
				Assert.False(UnusedPrefabIsCollected());

				var context = new GameContextMessage();
				context.keys = new[] { "AppVersions" };
				context.values = new[] { new SelfDescribingProtobufMessage(new AppVersionsMessage { supportedFeatures = new List<string> { "PrefabGC" } }) };
				controller.gameContext.UpdateFromServer(ProtobufMessage.Serialize(context));
				PrefabLoader.InitializeGC();

				Assert.True(UnusedPrefabIsCollected());
			}
			finally
			{
				// With no server data the next start stops the loops and starts none.
				Engine.Reset();
				PrefabLoader.InitializeGC();
			}
		}
	}
}
