/*
 * Checks QuestActionManager's dispatch. An action string names a registered handler, and the text
 * after its colon is the argument passed to it. PerformAction returns false for a name with no
 * handler, including the empty string.
 */
using Belsavel.QuestActions;
using Xunit;

namespace Belsavel.Tests.Quests
{
	public class QuestActionManagerTests
	{
		[Fact]
		public void AnActionReachesTheHandlerOfItsNameWithItsArgument()
		{
			string received = null;
			QuestActionManager.Instance.RegisterAction("OpenRoom", argument => received = argument);

			// "OpenRoom:7" reaches the "OpenRoom" handler with "7" and returns true.
			Assert.True(QuestActionManager.Instance.PerformAction("OpenRoom:7"));
			Assert.Equal("7", received);
		}

		[Fact]
		public void AnUnknownOrEmptyActionDoesNothing()
		{
			Assert.False(QuestActionManager.Instance.PerformAction("NoSuchAction"));
			Assert.False(QuestActionManager.Instance.PerformAction(string.Empty));
		}
	}
}
