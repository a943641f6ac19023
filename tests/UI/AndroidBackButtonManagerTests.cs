using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.UI
{
	public class AndroidBackButtonManagerTests
	{
		const KeyCode kEscape = KeyCode.Escape;

		[Fact]
		public void TheBackPressGoesToTheHandlerAddedLast_RemovingItHandsTheButtonBack()
		{
			Engine.Reset();
			string pressed = "";
			System.Action lobby = () => pressed += "lobby ";
			System.Action dialog = () => pressed += "dialog ";
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += lobby;
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += dialog;

			Input.QueueKeyDown(kEscape);
			Input.QueueKeyUp(kEscape);
			Engine.Run(2);
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= dialog;
			Input.QueueKeyDown(kEscape);
			Input.QueueKeyUp(kEscape);
			Engine.Run(2);

			Assert.Equal("dialog lobby ", pressed);
		}
	}
}
