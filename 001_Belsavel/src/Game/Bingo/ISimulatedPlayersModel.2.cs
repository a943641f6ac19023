using System;

namespace Belsavel.Game.Bingo
{
    //interface for simulating players. All actions are done in seconds :)
    public interface ISimulatedPlayersModel : IDisposable
    {
        /// <summary>
        /// Passes no index, unlike ISimulatedPlayers.SimulatedPlayerBingoed, which passes the
        /// player index.
        /// </summary>
        event Action SimulatedPlayerBingoed;
        
        void StartSimulatingPlayers(float timeStarted, bool startCoroutine = true); //start simulating with the passed start time
        void StartUpdateCoroutine();
        void UpdateTime(float time); //updates the current time with a new time (in case the time is not supposed to be Time.time)
        void StopSimulatingPlayers(); //stop simulating
    }
}
