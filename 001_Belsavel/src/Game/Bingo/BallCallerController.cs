using System;
using System.Collections.Generic;
using System.Collections;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using S8Linq = Belsavel.LorreNo.IEnumerableExtensions;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// The BallCallerController is responsible for calling balls at specified time intervals, starting from a given start time.
	/// It can optionally be limited to a finite number of balls, after which it stops calling.
	/// </summary>
	public class BallCallerController : IDisposable, IBallCallerController
	{
		private int _ballsPerRelease;
		private float _secondsPerRelease;

		private IBallCaller _ballCaller;
		private int _numberOfBallsToCall;
		private Action<int> _finiteNumberOfBallsToCallChanged = (int a) => {};
		private bool _callingFiniteNumberOfBalls;

		private int _oldNumberOfReleases;
		/// <summary>
		/// MinValue lets the first UpdateTime call pass the check that time has not gone backwards.
		/// </summary>
		private float _lastUpdatedTime = float.MinValue;
		private float _startTime = float.MinValue;
		private CoroutineHelper _updateCoroutine;

		public BallCallerController(int ballsPerRelease, float secondsPerRelease, IBallCaller ballCaller)
		{
			_ballsPerRelease = ballsPerRelease;
			_secondsPerRelease = secondsPerRelease;
			_ballCaller = ballCaller;
		}

		public event Action<int> FiniteNumberOfBallsToCallChanged
		{
			add
			{
				_finiteNumberOfBallsToCallChanged += value;
			}
			remove
			{
				_finiteNumberOfBallsToCallChanged -= value;
			}
		}

		public void Dispose()
		{
			if (_updateCoroutine != null)
			{
				_updateCoroutine.Stop();
				_updateCoroutine = null;
			}
		}

		public void SetFiniteBallCount(int numberOfBallsToCall)
		{
			if (numberOfBallsToCall < 0)
				numberOfBallsToCall = 0;

			this._numberOfBallsToCall = numberOfBallsToCall;
			this._callingFiniteNumberOfBalls = true; 
			_finiteNumberOfBallsToCallChanged(_numberOfBallsToCall);
		}

		public void StartCallingBalls(float startTime, bool startCoroutine = true)
		{
			_oldNumberOfReleases = 0;
			_startTime = startTime;
			_lastUpdatedTime = _startTime;

			if (startCoroutine)
				StartCallingBallsCoroutine();
		}

		public void StartCallingBallsCoroutine()
		{
			if (_updateCoroutine != null)
				_updateCoroutine.Stop();
			
			_updateCoroutine = CoroutineHelper.StartCoroutine(UpdateModel());
		}

		public void StopCallingBalls()
		{
			Dispose();
		}

		public void UpdateTime(float newTime)
		{
			// Times earlier than the last update are ignored, so time running backwards never
			// releases balls again.
			if (_lastUpdatedTime <= newTime)
			{
				UpdateModelTime(newTime);
				_lastUpdatedTime = newTime;
			}
		}

		private IEnumerator UpdateModel()
		{
			while (true)
			{
				UpdateTime(ScaledRealtimeManager.Time);
				yield return null;
			}
		}

		private void UpdateModelTime(float newTime)
		{
			// Release counts are cumulative from the start time, so a long frame or a time jump
			// releases several batches at once.
			var numberOfReleases = CalculateNumberOfReleases(newTime);
			var newReleasesStarted = numberOfReleases - _oldNumberOfReleases;
			if (newReleasesStarted <= 0)
				return;
			
			for (var i = 0; i < newReleasesStarted; i++)
			{
				var ballsReleased = ReleaseBalls();
				if (!ballsReleased)
				{
					StopCallingBalls();
					break;	
				}
			}

			_oldNumberOfReleases = numberOfReleases;
		}
		
		private int CalculateNumberOfReleases(float time)
		{
			// A zero interval disables releasing altogether.
			if (_secondsPerRelease == 0)
				return 0;

			var timeSinceStart = Math.Max(time-_startTime, 0);
			// The +1 releases one batch right at the start time. Example: with 5 s per release,
			// time start+12 gives floor(2.4)+1 = 3 releases.
			return (int)Math.Floor(timeSinceStart/_secondsPerRelease) + 1;
		}

		/// <summary>
		/// Release a new batch of bingo balls. When calling a finite number of balls, decreases the count of balls left to call.
		/// Returns false when no more balls could be called.
		/// </summary>
		private bool ReleaseBalls()
		{
			var ballsToCall = _ballsPerRelease;
			if (_callingFiniteNumberOfBalls)
			{
				if (_numberOfBallsToCall > 0)
				{
					// When fewer than a full batch remain, only the remaining balls are called
					// and the count is cut to 0.
					ballsToCall = Math.Min(_numberOfBallsToCall, _ballsPerRelease);
					_numberOfBallsToCall = Math.Max(0, _numberOfBallsToCall - ballsToCall);
					_finiteNumberOfBallsToCallChanged(_numberOfBallsToCall);
					if (_numberOfBallsToCall <= 0)
						EventManager.Broadcast(new NoMoreFiniteBallsEvent());
				}
				else
				{
					return false;
				}
			}

			var ballsCalled = _ballCaller.CallNBalls(ballsToCall);

			if (ballsCalled.Count <= 0)
			{
				return false;
			}

			return true;
		}
	}
}
