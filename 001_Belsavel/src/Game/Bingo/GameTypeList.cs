using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The game types of the "GameTypeList" context data, by id.
	/// </summary>
	public class GameTypeList : GameContextModel<GameTypeListMessage, GameTypeList>, IGameTypeProvider
	{
		private Dictionary<int, GameType> _gameTypes = new Dictionary<int, GameType>();

		/// <summary>
		/// Throws KeyNotFoundException for an id the data does not hold.
		/// </summary>
		public GameType LoadById(int gameTypeId)
		{
			return _gameTypes[gameTypeId];
		}

		protected override void HandleDataUpdated(GameTypeListMessage data)
		{
			_gameTypes.Clear();
			if (data.values == null)
			{
				return;
			}

			for (int i = 0; i < data.values.Length; i++)
			{
				_gameTypes[data.values[i].gameTypeId] = new GameType(data.values[i]);
			}
		}
	}
}
