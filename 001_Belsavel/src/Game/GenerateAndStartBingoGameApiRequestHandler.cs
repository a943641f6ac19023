using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Game.API;

namespace Belsavel.Game
{
	/// <summary>
	/// Asks the server to deal and start a bingo game and forwards the answer to the observer;
	/// the game data itself arrives with the response's game context. Once cancelled, the answer
	/// reaches nobody.
	/// </summary>
	public class GenerateAndStartBingoGameApiRequestHandler : IGenerateAndStartBingoGameApiRequestHandler, IAPIRequestObserver
	{
		private IAPIRequestObserver _observer;

		private GenerateAndStartBingoGameApiRequestHandler(IAPIRequestObserver observer)
		{
			_observer = observer;
		}

		public static IGenerateAndStartBingoGameApiRequestHandler MakeRequest(GenerateAndStartBingoGameMessage message, IAPIRequestObserver observer = null)
		{
			return Perform(message, observer);
		}

		/// <summary>
		/// Sends any of the game-start requests (regular, tournament or flash tournament round).
		/// </summary>
		internal static IGenerateAndStartBingoGameApiRequestHandler Perform(IAPIRequest message, IAPIRequestObserver observer)
		{
			var handler = new GenerateAndStartBingoGameApiRequestHandler(observer);
			StormAPI.Instance.PerformRequest(message, handler);
			return handler;
		}

		public void CancelRequest()
		{
			_observer = null;
		}

		public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response)
		{
			if (_observer != null)
				_observer.OnAPIRequestSuccess(request, response);
		}

		public void OnAPIRequestError(IAPIRequest request, ResponseMessage response)
		{
			if (response != null && response.ErrorMessage != null)
				CrashReporterController.Instance.LeaveBreadcrumb("API Error:" + response.ErrorMessage.message);

			if (_observer != null)
				_observer.OnAPIRequestError(request, response);
		}
	}
}
