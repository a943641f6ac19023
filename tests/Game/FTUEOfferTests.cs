using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.Tutorials;
using Belsavel.UI;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class FTUEOfferTests
	{
		/// <summary>An action that stays on until the test is done.</summary>
		class WaitingAction : TutorialAction
		{
			public bool started;
			public override void OnActionStarted() { started = true; }
			public override void OnActionEnded() { }
			public override bool IsExitConditionMet() { return false; }
		}

		[Fact]
		public void EnteringTheLobbyOffersTheFirstPlayTutorialAndYesPlaysIt()
		{
			var constants = new AppConstantsMessage();
			constants.ftueTutorialId = 3;
			var app = new LobbyApp(constants, new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() });
			var action = new WaitingAction();
			var ftue = new Tutorial(3);
			ftue.AddStep(new TutorialStep(1, 0f, false));
			ftue.AddAction(action);
			TutorialManager.Instance.AddTutorial(ftue);
			try
			{
				app.Start();

				MessageView offer = Assert.Single(app.canvas.GetComponentsInChildren<MessageView>());
				Assert.StartsWith("MessageTwoActionsDialog", offer.name);
				offer.OnFirstButtonPressed();
				Engine.Run(3);

				Assert.True(TutorialManager.Instance.IsUserInTutorial());
				Assert.True(action.started);
			}
			finally
			{
				TutorialManager.Instance.CancelCurrentTutorial();
				app.Stop();
			}
		}
	}
}
