/*
 * Starts a lobby with three world 1 rooms unlocked from levels 0, 1 and 5 and runs navigation
 * actions against it. The user's level is left at the message default; the expected room 102 shows
 * it unlocks 101 and 102 but not 103. Results are read from the ApplicationController's animator
 * state and current ids.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game;
using Belsavel.UI;
using UnityEngine;
using Xunit;

namespace Belsavel.Tests.Game
{
	public class NavigationActionsTests
	{
		static LobbyApp InLobby()
		{
			var app = new LobbyApp(new AppConstantsMessage(), new AppUserInfoMessage { baseUserInfoMessage = new UserInfoMessage() },
				new RoomMessage { roomId = 101, worldId = 1, minLevel = 0, displayOrder = 1 },
				new RoomMessage { roomId = 102, worldId = 1, minLevel = 1, displayOrder = 2 },
				new RoomMessage { roomId = 103, worldId = 1, minLevel = 5, displayOrder = 3 });
			app.Start();
			// Hides the daily bonus dialogs shown at start so navigation is not held behind them.
			foreach (DailyBonusView bonus in app.canvas.GetComponentsInChildren<DailyBonusView>())
				bonus.GetComponent<ReusableDialog>().Hide();
			Engine.Run(2);
			return app;
		}

		static bool AppIn(string state)
		{
			// Layer 0 is the animator's base layer; IsName compares the state currently playing.
			return ApplicationController.Instance.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
		}

		[Fact]
		public void AnUnknownRoomStaysInTheLobbyAndTheHighestRoomActionEntersTheFurthestUnlockedRoom()
		{
			LobbyApp app = InLobby();
			try
			{
				// Room 999 is not in the list, so the app stays in Lobby.
				new GameActionGoToRoom(999).Execute();
				Engine.Run(1);
				Assert.True(AppIn("Lobby"));

				new GameActionGoToHighestRoomInWorld().Execute();
				Engine.Run(1);

				// 102 is the furthest room the level unlocks, and the app moves on to loading it.
				Assert.Equal(102, ApplicationController.Instance.GetCurrentRoomId());
				Assert.True(AppIn("LoadingRoom"));
			}
			finally
			{
				app.Stop();
			}
		}

		[Fact]
		public void TheHighestRoomLobbyActionReloadsTheLobbyOnTheFurthestUnlockedRoom()
		{
			LobbyApp app = InLobby();
			try
			{
				new GameActionGoToHighestRoomLobbyInWorld(1).Execute();
				Engine.Run(1);

				Assert.Equal(1, ApplicationController.Instance.GetCurrentWorldId());
				Assert.Equal(102, ApplicationController.Instance.GetCurrentRoomId());
				// The same room choice, but the app reloads the lobby instead of entering the
				// room.
				Assert.True(AppIn("LoadingLobby"));
			}
			finally
			{
				app.Stop();
			}
		}
	}
}
