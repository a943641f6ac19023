namespace Belsavel.Game
{
	/// <summary>
	/// One world of the world map, read from its message. A world is unlocked from its MinLevel on.
	/// </summary>
	public class World : IWorld
	{
		private readonly WorldMessage _message;

		public World(WorldMessage message)
		{
			_message = message;
		}

		public int WorldId
		{
			get { return _message.worldId; }
		}

		public int MinLevel
		{
			get { return _message.minLevel; }
		}

		public bool IsTournament
		{
			get { return _message.isTournament; }
		}

		public bool IsSpecial
		{
			get { return _message.isSpecial; }
		}

		public bool IsEnabled
		{
			get { return _message.isEnabled; }
		}

		public int CollectionDisplayOrder
		{
			get { return _message.collectionDisplayOrder; }
		}

		public bool IsUnlockedAtLevel(int level)
		{
			return level >= MinLevel;
		}
	}
}
