using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The "BingoGameData" context data: the game the server generated for the last request.
	/// </summary>
	public class BingoGameData : GameContextModel<GameDataMessage, BingoGameData>
	{
		public GameData GameData { get; private set; }

		protected override void HandleDataUpdated(GameDataMessage data)
		{
			GameData = new GameData(data);
		}
	}
}
