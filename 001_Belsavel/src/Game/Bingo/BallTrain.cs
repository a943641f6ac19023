/*
 * Joins a ball train model, a ball caller controller and a sound controller into one object that
 * game and view code use to call balls and listen for them. Model events for called, revealed and
 * exhausted balls are raised again as this object's own events. The caller's finite ball count
 * changes are stored as ExtraBallCount and raised again as well. Starting, timing and stopping
 * calls are forwarded to the caller controller. It also records how many balls had been called at
 * each bingo. Dispose unhooks handlers and disposes the parts it holds.
 */
namespace Belsavel.Game.Bingo
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using UnityEngine;

    using Belsavel.Game;

    [Serializable]
    public class BallTrain : IDisposable, IBallCallerViewDataSource, IBallCallerViewDelegate
    {
        private IPlayerBingoedDelegate _playerBingoedDelegate;

        [SerializeField]
        private BallTrainModel _ballTrainModel;
        [SerializeField]
        private IBallCallerController _ballCallerController;
        [SerializeField]
        private BallCallerSoundController _ballCallerSoundController;

        /// <summary>
        /// Each event starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event Action RanOutOfBallsToCall = () => {};
        public event Action<Ball[]> BallsCalled = (Ball[] a) => {};
        public event Action<Ball[]> BallsRevealed = (Ball[] a) => {};
        public event Action ExtraBallsCalled = () => {};
        public event Action<int> ExtraBallCountChanged = (int a) => {};

        public int ExtraBallCount { get; private set; }
        /// <summary>
        /// -1 means no finite extra-ball count has been reported. Only the caller's change handler
        /// moves it away from -1, and a count of 0 still counts as calling extra balls.
        /// </summary>
        public bool IsCallingExtraBalls { get { return ExtraBallCount > -1; } }
        
        #region record ball index where player bingoed
        /// <summary>
        /// Each entry is the number of balls called when a card bingoed. A bingo after 23 calls
        /// adds 23, and several cards bingoing at the same count add duplicate entries.
        /// </summary>
        public List<int> BingoBallCalledIndices { get; private set; }

        public void HandlePlayerBingoedCard(int cardIndex)
        {
            BingoBallCalledIndices.Add(GetAllCalledBalls().Count);
        }
        #endregion record ball index where player bingoed

        public BallTrain(int[] ballQueueNumbers, IRoom room, GameType gameType, IPlayerBingoedDelegate playerBingoedDelegate, BallTrainModel ballTrainModel, IBallCallerController ballCallerController)
        {
            //Assign ballTrainModel
            _ballTrainModel = ballTrainModel;
            _ballTrainModel.BallsCalled += HandleBallsCalled;
            _ballTrainModel.RanOutOfBallsToCall += HandleRanOutOfBallsToCall;
            _ballTrainModel.BallsRevealed += HandleBallsRevealed;

            //Also assign _playerBingoedDelegate
            _playerBingoedDelegate = playerBingoedDelegate;
            playerBingoedDelegate.PlayerBingoedCard += HandlePlayerBingoedCard;

            //Assign the ball caller
            _ballCallerController = ballCallerController;
            // Starts at -1 before subscribing, so ExtraBallCount reads -1 until the caller reports
            // a finite count.
            ExtraBallCount = -1;
            _ballCallerController.FiniteNumberOfBallsToCallChanged += HandleCallerFiniteNumberOfBallsToCallChanged;

            //Create the ball caller sound controller
            _ballCallerSoundController = new BallCallerSoundController(gameType.SecondsPerBall, gameType.BallSoundsPrefix, room.VoicePrefix, _ballTrainModel, true);
            BingoBallCalledIndices = new List<int>();

            // Registers the sound controller with the simulated-time manager. Dispose unregisters
            // it before disposing it.
            BallCallerSoundControllerSimulatedTimeManager.Manage(_ballCallerSoundController);
        }

        public void AddExtraBalls(int numberOfExtraBalls)
        {
            // Only sets the count on the caller. ExtraBallCount changes when the caller raises
            // FiniteNumberOfBallsToCallChanged.
            _ballCallerController.SetFiniteBallCount(numberOfExtraBalls);
        }

        public void CallExtraBalls(float time)
        {
            // Listeners hear ExtraBallsCalled before the caller starts calling.
            ExtraBallsCalled();
            _ballCallerController.StartCallingBalls(time);
        }

        private void HandleBallsCalled(Ball[] calledBalls)
        {
            BallsCalled(calledBalls);
        }

        private void HandleBallsRevealed(Ball[] revealedBalls)
        {
            BallsRevealed(revealedBalls);
        }

        public IList<int> GetAllCalledBallNumbers()
        {
            return _ballTrainModel.GetAllCalledBallNumbers();
        }

        public IList<Ball> GetAllCalledBalls()
        {
            return _ballTrainModel.GetAllCalledBalls();
        }

        /// <summary>
        /// Each part is unhooked, disposed and nulled inside its own null check, so a second
        /// Dispose skips every block.
        /// </summary>
        public void Dispose()
        {
            if (null != _ballTrainModel)
            {
                _ballTrainModel.BallsCalled -= HandleBallsCalled;
                _ballTrainModel.RanOutOfBallsToCall -= HandleRanOutOfBallsToCall;
                _ballTrainModel.Dispose();
                _ballTrainModel = null;
            }

            if (null != _ballCallerController)
            {
                _ballCallerController.FiniteNumberOfBallsToCallChanged -= HandleCallerFiniteNumberOfBallsToCallChanged;
                _ballCallerController.Dispose();
                _ballCallerController = null;
            }

            if (null != _ballCallerSoundController)
            {
                BallCallerSoundControllerSimulatedTimeManager.Unmanage(_ballCallerSoundController);
                _ballCallerSoundController.Dispose();
                _ballCallerSoundController = null;
            }

            if (null != _playerBingoedDelegate)
            {
                _playerBingoedDelegate.PlayerBingoedCard -= HandlePlayerBingoedCard;
                _playerBingoedDelegate = null;
            }
        }

        /// <summary>
        /// startCoroutine goes straight to the caller controller. When it is false,
        /// StartCallingBallsCoroutine forwards the separate start.
        /// </summary>
        public void StartCallingBalls(float time, bool startCoroutine = true)
        {
            _ballCallerController.StartCallingBalls(time, startCoroutine);
        }

        public void StartCallingBallsCoroutine()
        {
            _ballCallerController.StartCallingBallsCoroutine();
        }

        public void UpdateTime(float time)
        {
            _ballCallerController.UpdateTime(time);
        }

        public void StopCallingBalls()
        {
            _ballCallerController.StopCallingBalls();
        }

        public bool HasBallBeenCalledOrRevealed(int number)
        {
            // After Dispose the model is null, and every number then reports as neither called nor
            // revealed.
            if(null == _ballTrainModel)
            {
                return false;
            }
            else
            {
                return _ballTrainModel.HasBallBeenCalledOrRevealed(number);
            }
        }

        private void HandleRanOutOfBallsToCall()
        {
           RanOutOfBallsToCall();
        }

        private void HandleCallerFiniteNumberOfBallsToCallChanged(int numberBallsToCall)
        {
            // Stored before the event is raised, so handlers that read ExtraBallCount see the new
            // value.
            ExtraBallCount = numberBallsToCall;
            ExtraBallCountChanged(numberBallsToCall);
        }
    }
}
