/*
 * Routes the Android back button while this state is active. On entry it adds one handler to the
 * back-button manager's stack event, and on exit it removes that same handler; the serialized
 * _isWorldMap flag picks which handler. On the world map the handler shows the quit dialog.
 * Elsewhere it goes to the world map when the player's level has several worlds unlocked, and
 * otherwise shows the same quit dialog.
 */
using System;
using Belsavel.Core;
using Belsavel.Game.Lobby;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game
{
	public class ApplicationBackButtonStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		/// <summary>
		/// Set in the Unity inspector. It must hold the same value from entry to exit, or the exit
		/// hook removes a handler that was never added.
		/// </summary>
		[SerializeField]
		private bool _isWorldMap;

		public ApplicationBackButtonStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation

		public ApplicationController ApplicationController { get; set;  }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }

		#endregion

		protected override void HandleStateEntered()
		{
			if (_isWorldMap)
			{
				AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += ExitGameDialog;
			}
			else
			{
				AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack += HandleLobbyBack;
			}
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			if (_isWorldMap)
			{
				AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= ExitGameDialog;
			}
			else
			{
				AndroidBackButtonManager.Instance.AndroidBackButtonPressedStack -= HandleLobbyBack;
			}
		}

		#region Navigation

		private void ExitGameDialog()
		{
			Action exitAction = Application.Quit;

			var viewController = new MessageViewController(AppSharedStrings.RootBackButtonHeader, AppSharedStrings.RootBackButtonBody, "MessageTwoActionsDialog", AppSharedStrings.RootBackButtonCancel, AppSharedStrings.RootBackButtonExit, null, exitAction, false, false, true, null);

			MessageViewController.Present(viewController, ViewPresentation.Immediate);
		}

		private void HandleLobbyBack()
		{
			var worldManager = GameContextModel<WorldListMessage, WorldManager>.Instance;
			// The level is read again on every press, so worlds unlocked during the session change
			// the outcome of the next press.
			if (worldManager.HasMultipleWorldsUnlockedAtLevel(GameContextModel<Core.GameContext.IUserInfoMessage, UserInfo>.Instance.Level))
			{
				ApplicationController.GoToWorldMap();
			}
			else
			{
				ExitGameDialog();
			}
		}

		#endregion
	}
}
