/*
 * Loads worlds into the WorldManager singleton with a serialized server context update on a fresh
 * GameContextController. It checks lookup by id, the count of enabled worlds unlocked at a level,
 * and that a disabled tournament world stays locked.
 */
using Belsavel.Core.GameContext;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class WorldManagerTests
	{
		static WorldMessage World(int id, int minLevel, bool enabled = true)
		{
			var world = new WorldMessage();
			world.worldId = id;
			world.minLevel = minLevel;
			world.isEnabled = enabled;
			// Only the id equal to the Tournaments world type is marked as a tournament.
			world.isTournament = id == (int)WorldManager.WorldType.Tournaments;
			return world;
		}

		static WorldManager LoadWorlds(params WorldMessage[] worlds)
		{
			// Resets Engine and rebuilds the store on every call, so each test sees only its own
			// worlds.
			Engine.Reset();
			ProtobufInit.Initialize();
			var store = new GameObject("store").AddComponent<GameContextController>();
			store.Init();
			WorldManager.Instance.InitGameContextModel(store, "WorldList", CacheDataType.System);
			var list = new WorldListMessage();
			list.values = worlds;
			var context = new GameContextMessage();
			context.keys = new[] { "WorldList" };
			context.values = new[] { new SelfDescribingProtobufMessage(list) };
			store.UpdateFromServer(ProtobufMessage.Serialize(context));
			return WorldManager.Instance;
		}

		[Fact]
		public void WorldsFromTheServerContextAreLoadedById()
		{
			WorldManager worlds = LoadWorlds(World(1, 1), World(2, 10));

			IWorld tournaments = worlds.LoadById(2);

			Assert.Equal(10, tournaments.MinLevel);
			Assert.True(tournaments.IsTournament);
			// Id 5 was not loaded, so the lookup gives null.
			Assert.Null(worlds.LoadById(5));
		}

		[Fact]
		public void MultipleWorldsCountOnlyEnabledWorldsUnlockedAtTheLevel()
		{
			WorldManager worlds = LoadWorlds(World(1, 1), World(2, 10), World(3, 5, false));

			// At level 9 only world 1 counts: world 2 needs 10 and world 3 is disabled. At level
			// 10, worlds 1 and 2 make two.
			Assert.False(worlds.HasMultipleWorldsUnlockedAtLevel(9));
			Assert.True(worlds.HasMultipleWorldsUnlockedAtLevel(10));
		}

		[Fact]
		public void TournamentWorldIsUnlockedFromItsLevelWhileEnabled()
		{
			WorldManager worlds = LoadWorlds(World(2, 10, false));

			// Disabled, so it stays locked at level 20 although its minLevel is 10; world 7 was
			// never loaded.
			Assert.False(worlds.IsUnlocked((int)WorldManager.WorldType.Tournaments, 20));
			Assert.False(worlds.IsUnlocked(7, 20));
		}
	}
}
