using Belsavel.Tutorials;
using Belsavel.Tutorials.Actions;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	public class TutorialContinueMessageTests
	{
		[Fact]
		public void TheContinueMessageShowsTheTutorialsTextAndTheActionEndsOnceThePlayerContinues()
		{
			Engine.Reset();
			var canvas = new GameObject("MainCanvas").AddComponent<ViewManager>();
			canvas.isMainViewManager = true;
			var action = new TutorialActionShowContinueMessageView();
			action.LoadFromMessage(new TutorialActionMessage
			{
				dialogInfo = new TutorialActionDialogInfoMessage { header = "Welcome", body = "Tap the ball to daub.", prefabName = "MessageDialog" },
			});

			action.OnActionStarted();
			Engine.Run(3);

			MessageView view = Assert.Single(canvas.GetComponentsInChildren<MessageView>());
			Assert.Equal("Welcome", view.transform.Find("Header").GetComponent<FontController>().text);
			Assert.Equal("Tap the ball to daub.", view.transform.Find("Body").GetComponent<FontController>().text);
			Assert.False(action.IsExitConditionMet());

			view.OnFirstButtonPressed();
			Engine.Run(5);

			Assert.True(action.IsExitConditionMet());
			Assert.Empty(canvas.GetComponentsInChildren<MessageView>());
		}
	}
}
