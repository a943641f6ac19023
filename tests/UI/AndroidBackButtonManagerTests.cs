/*
 * Each Escape press reaches exactly one handler on AndroidBackButtonPressedStack. The dialog's
 * delegate takes the first press even though it was added before the state's method, and once it
 * is removed, the state's Back takes the next press.
 */
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.UI
{
	public class AndroidBackButtonManagerTests
	{
		const KeyCode kEscape = KeyCode.Escape;

		/// <summary>A state that takes the back button, as the app's states do on entry.</summary>
		class LobbyState : StateMachineBehaviour
		{
			public string pressed = "";

			public void Back()
			{
				pressed += "lobby ";
			}
		}

		[Fact]
		public void TheBackPressGoesToTheDialogAboveAStateAddedAfterIt_RemovingItHandsTheButtonToTheState()
		{
			Engine.Reset();
			var lobby = new LobbyState();
			System.Action dialog = () => lobby.pressed += "dialog ";
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += dialog;
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += lobby.Back;

			// A down and up pair followed by two frames makes one press.
			Input.QueueKeyDown(kEscape);
			Input.QueueKeyUp(kEscape);
			Engine.Run(2);
			AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= dialog;
			Input.QueueKeyDown(kEscape);
			Input.QueueKeyUp(kEscape);
			Engine.Run(2);

			Assert.Equal("dialog lobby ", lobby.pressed);
		}
	}
}
