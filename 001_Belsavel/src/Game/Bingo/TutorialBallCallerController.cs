/*
 * Drives ball calling during a tutorial by listening for CallBallTutorialEvent instead of timing
 * releases itself. On each event it asks the wrapped IBallCaller to call the number of balls that
 * event carries. The constructor registers with EventManager, and Dispose or StopCallingBalls
 * undoes that registration, after which events no longer reach the caller.
 */
using System;
using Belsavel.Events;
using Belsavel.Game.Tutorials.Actions;
using UnityEngine;

namespace Belsavel.Game.Bingo 
{
    public class TutorialBallCallerController : IDisposable, IBallCallerController, IEventListener< CallBallTutorialEvent >
    {
        private IBallCaller _ballCaller;
        private int _numberOfBallsToCall;
        /// <summary>
        /// Guards DetachFromEvents so that repeated Dispose or StopCallingBalls calls detach only
        /// once.
        /// </summary>
        private bool _attached;

        public event Action<int> FiniteNumberOfBallsToCallChanged = delegate {};

        public TutorialBallCallerController(int ballsPerRelease, float secondsPerRelease, IBallCaller ballCaller)
        {
            _ballCaller = ballCaller;
            AttachToEvents();
        }
        
        public void AttachToEvents()
        {
            _attached = true;
            EventManager.AttachListener( this );
        }

        public void DetachFromEvents()
        {
            if( _attached )
            {
                EventManager.DetachListener( this );
                _attached = false;
            }
        }

        public void Dispose()
        {
            DetachFromEvents( );
        }

        public void SetFiniteBallCount( int numberOfBallsToCall )
        {
            // Negative counts are clamped, so SetFiniteBallCount(-3) stores 0 and announces 0.
            if(numberOfBallsToCall < 0)
            {
                numberOfBallsToCall = 0;
            }

            _numberOfBallsToCall = numberOfBallsToCall;
            FiniteNumberOfBallsToCallChanged( _numberOfBallsToCall );
        }

        public void StartCallingBalls( float startTime, bool startCoroutine ) { }
        public void StartCallingBallsCoroutine() { }
        
        public void UpdateTime( float time ) { }
        
        public void StopCallingBalls()
        {
            Dispose();
        }

        public void OnEventReceived( CallBallTutorialEvent tutorialEvent )
        {
            // The event's count goes straight to the caller; the value stored by
            // SetFiniteBallCount is not applied here.
            _ballCaller.CallNBalls( tutorialEvent.BallCount );
        }
    }
}
