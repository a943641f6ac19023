using Belsavel.Core.GameContext;
using Belsavel.Currency;
using Belsavel.Game;
using Belsavel.Game.Bingo;
using Belsavel.Game.Lobby;
using Belsavel.Game.Tutorials.Actions;
using Belsavel.Tests.Game;
using Belsavel.Tutorials;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	public class TutorialBingoActionTests
	{
		[Fact]
		public void EachCallBallStepCallsOneBallOfTheTutorialRoomsTrain()
		{
			Engine.Reset();
			// The ball train and caller as TutorialBingoRoomController joins them when its game data arrives.
			var train = new BallTrainModel(new[] { 3, 1, 4, 2 }, new[] { "ball" });
			var caller = new TutorialBallCallerController(2, 1f, train);
			var tutorial = new Tutorial(901);
			tutorial.AddStep(new TutorialStep(1, 0f, false));
			tutorial.AddAction(new TutorialActionCallBall());
			tutorial.AddStep(new TutorialStep(2, 0f, true));
			tutorial.AddAction(new TutorialActionCallBall());
			TutorialManager.Instance.AddTutorial(tutorial);
			try
			{
				Assert.True(TutorialManager.Instance.PlayTutorial(901));
				Engine.Run(6);
				Assert.Equal(new[] { 3, 1 }, train.GetAllCalledBallNumbers());
				Assert.True(TutorialManager.Instance.IsTutorialComplete(901));
			}
			finally
			{
				caller.Dispose();
				Engine.Reset();
			}
		}

		[Fact]
		public void EnteringTheTutorialPregameSwapsInTheTutorialWalletLeavesTheLobbyAndOpensTheTutorialRoom()
		{
			ICurrencyManager outside = CurrencyManagerFactory.GetCurrencyManager();
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 1, worldId = 1, minLevel = 1, displayOrder = 1 });
			var tutorial = new Tutorial(902);
			tutorial.AddStep(new TutorialStep(1, 0f, true));
			var pregame = new TutorialActionEnterPregame();
			tutorial.AddAction(pregame);
			try
			{
				app.Start();
				// The daily bonus the lobby opened on entry is out of the way.
				foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
					bonus.GetComponent<ReusableDialog>().Hide();
				Engine.Run(2);
				ICurrencyManager wallet = CurrencyManagerFactory.GetCurrencyManager();
				TutorialManager.Instance.AddTutorial(tutorial);

				Assert.True(TutorialManager.Instance.PlayTutorial(902));
				Engine.Run(60);

				Assert.IsType<TutorialCurrencyManager>(CurrencyManagerFactory.GetCurrencyManager());
				Assert.NotSame(wallet, CurrencyManagerFactory.GetCurrencyManager());
				Assert.IsType<TutorialBingoRoomController>(ApplicationController.Instance.BingoRoomController);
				Assert.Empty(app.canvas.GetComponentsInChildren<LobbyHUDView>());
			}
			finally
			{
				app.Stop();
				CurrencyManagerFactory.SetCurrencyManager(outside);
			}
		}
	}
}
