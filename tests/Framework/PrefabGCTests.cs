using Belsavel.Core;
using Belsavel.Tests.Bingo;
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

		/// <summary>
		/// From the start, with the PrefabGC feature in the server's app versions: the automated GC,
		/// started once the login has told the features, unloads a prefab no instance uses any more.
		/// </summary>
		[Fact]
		public void TheStartsAutomatedGCCollectsAnUnusedPrefab()
		{
			RoomRound.InStart(events =>
			{
				Assert.True(AppVersions.Instance.SupportsFeature("PrefabGC"));
				Assert.True(UnusedPrefabIsCollected());
			});
		}
	}
}
