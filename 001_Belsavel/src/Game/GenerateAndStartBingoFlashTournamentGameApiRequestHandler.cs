using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
	/// <summary>
	/// Asks the server to deal and start the bingo game of a flash tournament round; the answer is handled as for a
	/// regular game (GenerateAndStartBingoGameApiRequestHandler).
	/// </summary>
	public static class GenerateAndStartBingoFlashTournamentGameApiRequestHandler
	{
		public static IGenerateAndStartBingoGameApiRequestHandler MakeRequest(GenerateAndStartBingoFlashTournamentGameMessage message, IAPIRequestObserver observer = null)
		{
			return GenerateAndStartBingoGameApiRequestHandler.Perform(message, observer);
		}
	}
}
