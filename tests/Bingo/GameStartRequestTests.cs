/*
 * GenerateAndStartBingoGameApiRequestHandler is tested against FakeGameServer. One test checks
 * that the observer gets exactly one success for the "GenerateAndStartBingoGame" method. The other
 * cancels the request at once and checks that no success arrives. Both wait on StormAPI's
 * blocking-call flag instead of a fixed number of frames.
 */
using Belsavel.Core.API;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.API;
using Belsavel.Tests.Start;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>
	/// The request that asks the server for a new bingo game, as the countdown state sends it.
	/// </summary>
	public class GameStartRequestTests
	{
		class Observer : IAPIRequestObserver
		{
			public int successes;
			public IAPIRequest request;
			public void OnAPIRequestSuccess(IAPIRequest request, ResponseMessage response) { successes++; this.request = request; }
			public void OnAPIRequestError(IAPIRequest request, ResponseMessage response) { }
		}

		static GenerateAndStartBingoGameMessage Message()
		{
			return new GenerateAndStartBingoGameMessage(7, 4, 1, new GameCurrencyAmountGroupMessage(1, 40), new GameCurrencyAmountGroupMessage(1, 60), 0);
		}

		static void RunUntilAnswered()
		{
			// This stops once no blocking call is in progress, or after 300 steps of 10 ms.
			for (int i = 0; i < 300 && StormAPI.Instance.isBlockingCallInProgress; i++)
			{
				System.Threading.Thread.Sleep(10);
				Engine.Run(1);
			}
		}

		[Fact]
		public void ServerAnswerReachesTheObserver()
		{
			using (new FakeGameServer())
			{
				StartHelpers.StartControllers(1);
				var observer = new Observer();

				GenerateAndStartBingoGameApiRequestHandler.MakeRequest(Message(), observer);
				RunUntilAnswered();

				Assert.Equal(1, observer.successes);
				Assert.Equal("GenerateAndStartBingoGame", observer.request.RequestMessage.method);
			}
		}

		[Fact]
		public void CancelledRequestTellsNobody()
		{
			using (new FakeGameServer())
			{
				StartHelpers.StartControllers(1);
				var observer = new Observer();

				// The request is cancelled right after it is made, before any frame runs.
				GenerateAndStartBingoGameApiRequestHandler.MakeRequest(Message(), observer).CancelRequest();
				RunUntilAnswered();

				Assert.Equal(0, observer.successes);
			}
		}
	}
}
