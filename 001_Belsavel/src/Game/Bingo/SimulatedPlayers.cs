/*
 * Tracks how many bingos are left in a round, shared between the local player and simulated
 * players. Both kinds of bingo arrive as events: the player delegate passes a card index and the
 * model passes nothing. Each handler lowers the shared remaining count, derives the bingo's
 * ordinal from it, then raises its own event and an EventManager broadcast. Calls that control the
 * simulation are passed unchanged to the model, which the provider builds from the bingo times.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using Belsavel.Events;

namespace Belsavel.Game.Bingo
{
    [Serializable]
    public class SimulatedPlayers : IDisposable, ISimulatedPlayers
    {

        #region Events

        /// <summary>
        /// Each event starts with an empty handler, so it can be invoked without a null check even
        /// when nothing has subscribed.
        /// </summary>
        public event Action<int> SimulatedPlayerBingoed = _ => { };
        public event Action<int> PlayerBingoed = _ => { };
        public event Action<int> NumberOfBingosLeftChanged = _ => { };
        public event Action NoBingosLeft = () => { };

        #endregion

        #region Properties
        public int NumberOfBingosLeft { get { return _bingosLeftCount; } }
        public int NumberOfBingosCalled { get { return _bingoCount - _bingosLeftCount; } }
        /// <summary>
        /// Parallel lists: entry i of the numbers and entry i of the indices come from the same
        /// player bingo.
        /// </summary>
        public List<int> PlayerBingosCalledNumbers{ get; private set; }
        public List<int> PlayerBingosCalledIndices{ get; private set; }

        #endregion

        #region Members
        private int _bingoCount;
        private IPlayerBingoedDelegate _playerBingoedDelegate;
        private ISimulatedPlayersModel _simulatedPlayersModel;
        private int _bingosLeftCount;

        #endregion

        public SimulatedPlayers (int bingoCount, float[] bingoTimes,
            IPlayerBingoedDelegate playerBingoedDelegate,
            Func<float[], ISimulatedPlayersModel> simulatedPlayersModelProvider)
        {
            _bingoCount = bingoCount;
            _bingosLeftCount = bingoCount;
            _playerBingoedDelegate = playerBingoedDelegate;
            // Both subscriptions made here are removed in Dispose.
            _playerBingoedDelegate.PlayerBingoedCard += HandlePlayerBingo;

            _simulatedPlayersModel = simulatedPlayersModelProvider(bingoTimes);
            _simulatedPlayersModel.SimulatedPlayerBingoed += HandleSimulatedPlayerBingoed;

            PlayerBingosCalledNumbers = new List<int> ();
            PlayerBingosCalledIndices = new List<int> ();
        }

        /// <summary>
        /// Fields are set to null after unsubscribing, so a second call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (_playerBingoedDelegate != null)
            {
                _playerBingoedDelegate.PlayerBingoedCard -= HandlePlayerBingo;
                _playerBingoedDelegate = null;
            }

            if (_simulatedPlayersModel != null)
            {
                _simulatedPlayersModel.SimulatedPlayerBingoed -= HandleSimulatedPlayerBingoed;
                _simulatedPlayersModel.Dispose();
                _simulatedPlayersModel = null;
            }
        }

        public void StartSimulatingPlayers(float time, bool startCoroutine = true)
        {
            _simulatedPlayersModel.StartSimulatingPlayers (time, startCoroutine);
        }

        public void StartUpdateCoroutine()
        {
            _simulatedPlayersModel.StartUpdateCoroutine ();
        }

        public void UpdateTime(float time)
        {
            _simulatedPlayersModel.UpdateTime (time);
        }

        public void StopSimulatingPlayers ()
        {
            _simulatedPlayersModel.StopSimulatingPlayers ();
        }

        /// <summary>
        /// The count is lowered first so that the ordinal includes this bingo. With 5 in total, the
        /// first player bingo leaves 4 and gets number 1. Once none are left, later bingos get
        /// number 5 again but are still recorded and announced.
        /// </summary>
        private void HandlePlayerBingo(int cardIndex)
        {
            DecrementBingosLeft ();

            int number = LastBingoCalledNumber ();
            PlayerBingosCalledNumbers.Add (number);
            PlayerBingosCalledIndices.Add (cardIndex);
            PlayerBingoed (number);
            EventManager.Broadcast (new PlayerBingoCalledEvent (number, _bingosLeftCount));
        }

        private void HandleSimulatedPlayerBingoed()
        {
            DecrementBingosLeft ();

            int number = LastBingoCalledNumber ();
            SimulatedPlayerBingoed (number);
            EventManager.Broadcast (new BingoCalledEvent (number, _bingosLeftCount));
        }

        private int LastBingoCalledNumber() {
            return _bingoCount - _bingosLeftCount;
        }

        /// <summary>
        /// Returning at zero without raising events means NoBingosLeft fires only on the step from
        /// 1 to 0. It never fires for a round that starts with 0 bingos.
        /// </summary>
        private void DecrementBingosLeft()
        {
            if (_bingosLeftCount <= 0) {
                return;
            }

            _bingosLeftCount = Math.Max (0, _bingosLeftCount - 1);
            NumberOfBingosLeftChanged (_bingosLeftCount);

            if (_bingosLeftCount <= 0) {
                NoBingosLeft ();
            }
        }
    }
}
