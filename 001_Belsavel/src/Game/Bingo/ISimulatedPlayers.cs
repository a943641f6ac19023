using System;
using System.Collections.Generic;

namespace Belsavel.Game.Bingo
{
    //interface for simulating players. All actions are done in seconds :)
    public interface ISimulatedPlayers : IDisposable
    {
        event Action<int> SimulatedPlayerBingoed;  //passes the simulated person index
        event Action<int> NumberOfBingosLeftChanged;  //passes the current number of bingos left
        event Action<int> PlayerBingoed;  //passes the bingo card index for the player (for number of players enabled)
        event Action NoBingosLeft;      // When players are done Bingoing and we've Bingoed our all cards
		
        int NumberOfBingosLeft { get; }
        /// <summary>
        /// NumberOfBingosLeft and NumberOfBingosCalled are separate counts, and
        /// NumberOfBingosLeftChanged reports only the first.
        /// </summary>
        int NumberOfBingosCalled { get; }
        List<int> PlayerBingosCalledNumbers { get; } //our current bingo numbers
        List<int> PlayerBingosCalledIndices { get; }
        
        /// <summary>
        /// When startCoroutine is false, drive the simulation through StartUpdateCoroutine or
        /// UpdateTime instead.
        /// </summary>
        void StartSimulatingPlayers(float timeStarted, bool startCoroutine = true); //start simulating with the passed start time
        void StartUpdateCoroutine();
        void UpdateTime(float time); //updates the current time with a new time (in case the time is not supposed to be Time.time)
        void StopSimulatingPlayers(); //stop simulating
    }
}
