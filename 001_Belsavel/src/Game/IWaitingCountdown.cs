using System;
namespace Belsavel.Game {
	/// <summary>
	/// Being IDisposable, the countdown is disposed by its owner once it is no longer needed.
	/// </summary>
	public interface IWaitingCountdown : IDisposable {
        event Action      FinishedCountdown;      // fired when we complete the count
        event Action<float> WaitTimeUpdated;      // fired when the wait count is updated
        event Action      Paused;                 // fired when the countdown is paused
 
        void StartCountingDown();             // start the count
        void PauseAtTime(float time);         // stop the count
        void ClearStoredTimeToPauseAt();      // This removes our current stored time
        void Resume();                        // resume a paused count
	}
}
