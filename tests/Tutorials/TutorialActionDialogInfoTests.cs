/*
 * A dialog tutorial action may end only when its data source reports both IsViewShown and
 * IsViewDismissed; a dismissed flag alone is not enough.
 */
using Belsavel.Tutorials;
using Xunit;

namespace Belsavel.Tests.Tutorials
{
	public class TutorialActionDialogInfoTests
	{
		class Dialog : ITutorialActionDialogDataSource
		{
			public bool IsViewShown { get; set; }
			public bool IsViewDismissed { get; set; }
		}

		[Fact]
		public void ADialogActionMayEndOnlyOnceItsDialogWasShownAndDismissed()
		{
			var dialog = new Dialog();
			var info = new TutorialActionDialogInfo(new TutorialActionMessage(), dialog);

			Assert.False(info.IsExitConditionMet());
			dialog.IsViewDismissed = true;
			Assert.False(info.IsExitConditionMet());
			dialog.IsViewShown = true;
			Assert.True(info.IsExitConditionMet());
		}
	}
}
