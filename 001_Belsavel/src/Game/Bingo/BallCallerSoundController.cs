/*
 * Speaks the numbers of the latest ball batch one at a time, spaced by a fixed interval from the
 * moment the batch arrived. HandleBallsCalled queues the batch's numbers in reverse order and
 * resets the clock. UpdateTime is driven each frame by the class's own coroutine or by the caller,
 * and it works out which number is due and plays its clip. Dispose stops the coroutine and any
 * clip that is playing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using S8Linq = Belsavel.LorreNo.IEnumerableExtensions;
using Belsavel.Core;
using Belsavel.Audio;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	[Serializable]
	public class BallCallerSoundController : IDisposable
	{
		private const float kSmallAmountOfTime = 0.2f;
		private ICoroutineHelper _checkNumbersToCallCoroutine;
		private float _secondsBetweenConsecutiveCalls;
		private string _sfxNameFormat;
		private IList<int> _numbersToCall = new int[0];
		private IAudioNode _audioNode;
		private int _lastIndexCalled = -1;
		private float _startTime;

		public BallCallerSoundController(float secondsBetweenConsecutiveCalls, string ballSoundsPrefix, string voicePrefix, IBallCaller ballCaller, bool startCoroutine = true)
		{
			_secondsBetweenConsecutiveCalls = secondsBetweenConsecutiveCalls;
			// For number 7, the clip name becomes ballSoundsPrefix + voicePrefix + "_7.wav".
			_sfxNameFormat = ballSoundsPrefix + voicePrefix + "_{0}.wav";
			ballCaller.BallsCalled += HandleBallsCalled;
			if (startCoroutine)
				_checkNumbersToCallCoroutine = CoroutineHelper.StartCoroutine(CheckNumberToCall());
		}
			
		/// <summary>
		/// When set, new batches are not queued, and numbers already queued keep playing.
		/// </summary>
		public bool IgnoreBallsCalled { get; set; }

		public void UpdateTime(float newTime)
		{
			if (_lastIndexCalled >= _numbersToCall.Count-1) return;

			var index = ComputeIndexAtTime(newTime);
			if (_lastIndexCalled >= index) return;

			// A number plays only if this frame's index differs from the index 0.2 seconds
			// earlier. Example with 1 second spacing and a batch at t=10: at 10.05 the index is 0,
			// and -1 one step back, so number 0 plays. A first frame at 11.5 gives 1 for both and
			// plays nothing for that slot.
			var lastIndex = ComputeIndexAtTime(newTime-kSmallAmountOfTime);
			if (lastIndex == index) return;

			// Stops the previous clip first, so calls never overlap.
			StopPlayingAudio();
			if (!_numbersToCall.ContainsIndex(index))
				return;
			var number = _numbersToCall[index];
			_audioNode = AudioControllerLocator.Resolve().PlaySFX(string.Format(_sfxNameFormat, number));
			_lastIndexCalled = index;
		}

		public void HandleBallsCalled(Ball[] balls)
		{
			if (IgnoreBallsCalled) return;

			// Reverses a copy, so other handlers of the same event keep the caller's order.
			balls = (Ball[])balls.Clone();
			// After reversing, the last ball in the batch becomes index 0 and is spoken first.
			Array.Reverse(balls);
			_startTime = ScaledRealtimeManager.Time;
			_numbersToCall = S8Linq.Select(balls, ball => ball.Number);
			_lastIndexCalled = -1;
		}

		#region IDisposable Implementation

		public void Dispose ()
		{
			if (_checkNumbersToCallCoroutine != null)
			{
				_checkNumbersToCallCoroutine.Stop();
				_checkNumbersToCallCoroutine = null;
			}
			StopPlayingAudio();
		}

		#endregion

		// PRIVATE INTERFACE
		private IEnumerator CheckNumberToCall()
		{
			while (true)
			{
				UpdateTime(ScaledRealtimeManager.Time);
				yield return null;
			}
		}

		private int ComputeIndexAtTime(float time)
		{
			// With a non-positive spacing, both lookups in UpdateTime give 0, so UpdateTime
			// returns before playing anything.
			if (_secondsBetweenConsecutiveCalls <= 0)
				return 0;

			return Mathf.FloorToInt((time-_startTime)/_secondsBetweenConsecutiveCalls);
		}

		private void StopPlayingAudio()
		{
			if (_audioNode != null)
				_audioNode.Stop();
			_audioNode = null;
		}
	}
}
