/*
 * Starts the lobby background music once the application's progress is complete. If progress is
 * already complete on entry, the music plays at once; otherwise this waits for the
 * ApplicationController's completion event. The handler removes itself after playing, and the exit
 * hook removes it too, so leaving the state before completion means this behaviour never starts
 * the music.
 */
using Belsavel.Audio;
using Belsavel.Core.Initialization;
using Belsavel.Game.Lobby;

namespace Belsavel.Game
{
	public class BackgroundMusicStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		/// <summary>
		/// Name passed straight to the audio controller's background-music call.
		/// </summary>
		public const string kBackgroundMusicBundledFilename = "lobby_background";

		public BackgroundMusicStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region Play BGM logic
		private static void PlayBackgroundMusic()
		{
			AudioController.Instance.PlayBGMusic(kBackgroundMusicBundledFilename);
		}
		#endregion

		#region State Events
		protected override void HandleStateEntered()
		{
			if (ApplicationController.IsProgressComplete())
			{
				PlayBackgroundMusic();
			}
			else
			{
				ApplicationController.ProgressCompleteEvent += HandleProgressCompleteEvent;
			}
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			// The null check covers a behaviour torn down before its controller was assigned.
			if (ApplicationController != null)
			{
				ApplicationController.ProgressCompleteEvent -= HandleProgressCompleteEvent;
			}
		}
		#endregion

		private void HandleProgressCompleteEvent(IProgressNotifier obj)
		{
			PlayBackgroundMusic();
			ApplicationController.ProgressCompleteEvent -= HandleProgressCompleteEvent;
		}
	}
}
