using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game
{
	/// <summary>
	/// The worlds of the world map, keyed by id, from the WorldList game-context data. The map is
	/// rebuilt whenever the data object changes. An unknown id gives null.
	/// </summary>
	public class WorldManager : GameContextModel<WorldListMessage, WorldManager>
	{
		/// <summary>
		/// World ids the game code names; they match Belsavel.Game.WorldMap.WorldType.
		/// </summary>
		public enum WorldType
		{
			Tournaments = WorldMap.WorldType.Tournament
		}

		private readonly Dictionary<int, IWorld> _worlds = new Dictionary<int, IWorld>();
		private WorldListMessage _worldsSource;

		public IWorld LoadById(int worldId)
		{
			IWorld world;
			return Worlds.TryGetValue(worldId, out world) ? world : null;
		}

		public bool IsUnlocked(int worldId, int level)
		{
			IWorld world = LoadById(worldId);
			return world != null && world.IsEnabled && world.IsUnlockedAtLevel(level);
		}

		/// <summary>
		/// True when more than one enabled world is unlocked at the level, so the world map offers a
		/// choice.
		/// </summary>
		public bool HasMultipleWorldsUnlockedAtLevel(int level)
		{
			int count = 0;
			foreach (IWorld world in Worlds.Values)
			{
				if (world.IsEnabled && world.IsUnlockedAtLevel(level))
				{
					count++;
				}
			}
			return count > 1;
		}

		private Dictionary<int, IWorld> Worlds
		{
			get
			{
				if (!ReferenceEquals(_worldsSource, Data))
				{
					_worldsSource = Data;
					_worlds.Clear();
					if (Data != null && Data.values != null)
					{
						foreach (WorldMessage message in Data.values)
						{
							_worlds[message.worldId] = new World(message);
						}
					}
				}
				return _worlds;
			}
		}
	}
}
