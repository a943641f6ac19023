/*
 * Times the app's initial load and plays a sound cue when this state is left. On entry it starts
 * the load tracking key, hooks the preloader's completion event, registers the
 * ApplicationController as a progress notifier and starts the preloader listening. The completion
 * handler unsubscribes itself and ends the tracking key. Leaving the state plays the sound mapped
 * to the "appLoaded" key.
 */
using Belsavel.Audio;
using Belsavel.Core.Initialization;
using Belsavel.Game.Lobby;
using Belsavel.PerformanceTracking;

namespace Belsavel.Game
{
	public class ApplicationLoadingStateMachineBehaviour : AppStateMachineBehaviour, IApplicationState
	{
		/// <summary>
		/// One preloader per behaviour instance, created with the object and exposed read-only
		/// below.
		/// </summary>
		private readonly FeaturePreloader _featurePreloader = new FeaturePreloader();

		public ApplicationLoadingStateMachineBehaviour()
		{
		}

		#region IApplicationState implementation
		public ApplicationController ApplicationController { get; set; }
		public LobbyController LobbyController { get; set; }
		public IBingoRoomController BingoRoomController { get; set; }
		public WorldMap.WorldMapController WorldMapController { get; set; }
		#endregion

		#region State Events
		public FeaturePreloader FeaturePreloader { get { return _featurePreloader; } }

		protected override void HandleStateEntered()
		{
			// The tracker may be absent, so both the start and the end of the key are guarded.
			if (PerformanceTracker.PerfTracker != null)
			{
				PerformanceTracker perfTracker = PerformanceTracker.PerfTracker;
				perfTracker.StartTrackingKey(TrackingKey.kLoadTrackingKey);
			}

			FeaturePreloader.ProgressCompleteEvent += HandleProgressCompleteEvent;
			FeaturePreloader.AddProgressNotifier(ApplicationController);
			FeaturePreloader.StartListening();
		}

		protected override void HandleStateExitedOrDestroyed()
		{
			var soundList = Core.GameContextModel<Game.Bingo.SoundDefinitionListMessage, Bingo.SoundDefinitionList>.Instance;
			var audioFile = soundList.MapKeyToFile("appLoaded");
			AudioController.Instance.PlaySFX(audioFile);
		}
		#endregion

		private void HandleProgressCompleteEvent(Core.Initialization.IProgressNotifier progressNotifier)
		{
			// Unsubscribing first keeps a later completion from ending the key a second time.
			FeaturePreloader.ProgressCompleteEvent -= HandleProgressCompleteEvent;

			if (PerformanceTracker.PerfTracker != null)
			{
				PerformanceTracker perfTracker = PerformanceTracker.PerfTracker;
				perfTracker.EndTrackingKey(TrackingKey.kLoadTrackingKey);
			}
		}
	}
}
