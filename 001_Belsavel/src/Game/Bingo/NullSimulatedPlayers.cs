/*
 * Does-nothing implementation of ISimulatedPlayers: every property reports zero or an empty list,
 * and every method only logs that it was called. Callers can hold and drive it like a real
 * simulation without any players being simulated or any events being raised.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    public class NullSimulatedPlayers : ISimulatedPlayers
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public event System.Action<int> SimulatedPlayerBingoed = (int a) => {};
        public event System.Action<int> PlayerBingoed = (int a) => {};
        public event System.Action<int> NumberOfBingosLeftChanged = (int a) => {};
        public event System.Action NoBingosLeft = () => {};

        #region Properties

        public int NumberOfBingosLeft
        {
            get { S8Debug.LogMethod (); return 0; }
        }
        
        public int NumberOfBingosCalled
        {
            get { S8Debug.LogMethod (); return 0; }
        }
        
        /// <summary>
        /// A new empty list is built on each read, so a caller that edits it changes nothing the
        /// next reader sees.
        /// </summary>
        public List<int> PlayerBingosCalledNumbers
        {
            get { S8Debug.LogMethod (); return new List<int>(); }
        }
        
        public List<int> PlayerBingosCalledIndices
        {
            get { S8Debug.LogMethod (); return new List<int>(); }
        }
        #endregion

        public void StartSimulatingPlayers(float timeStarted, bool startCoroutine = true)
        {
            S8Debug.LogMethod ();
        }
        
        public void StartUpdateCoroutine()
        {
            S8Debug.LogMethod ();
        }
        
        public void UpdateTime(float time)
        {
            S8Debug.LogMethod ();
        }
        
        public void StopSimulatingPlayers()
        {
            S8Debug.LogMethod ();
        }
        
        /// <summary>
        /// Holds nothing to release and, unlike the other members, logs nothing.
        /// </summary>
        public void Dispose()
        {}
    }
}
