using Belsavel.Game.Bingo;
using Belsavel.Game.Tutorials.Actions;
using Belsavel.Tutorials;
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
	}
}
