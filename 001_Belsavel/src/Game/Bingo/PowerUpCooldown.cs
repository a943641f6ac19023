/*
 * Tracks a timed cooldown that starts when a power-up is used and fires PowerUpCooldownComplete
 * once it runs out. HandlePowerUpUsed records the start time and calls CheckCooldown.
 * CheckCooldown either finishes the cooldown or reschedules itself through DoAfterDelay, keeping
 * the handle so Reset and Dispose can stop it. Remaining time and percentage are computed from the
 * start time on each read.
 */
using System;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
	/// <summary>
	/// PowerUpCooldown performs a count down after the power up is used.
	/// </summary>
	public class PowerUpCooldown : IDisposable, IPowerUpCooldown
	{
		private const float kDefaultPowerUpCooldownTime = 18f;

		private float _lastPowerUpUsedTime = 0;
		private ICoroutineHelper _checkCooldownCoroutine;
		
		/// <summary>
		/// -1 means unset; CooldownTimeSeconds replaces any value at or below Mathf.Epsilon,
		/// including zero from SetCooldown, with the 18-second default.
		/// </summary>
		private float _cooldownTimeSeconds = -1f;

		/// <summary>
		/// Null while idle, so CooldownTimeRemaining reports 0 then.
		/// </summary>
		private float? _startTime;

		public PowerUpCooldown()
		{
			this.PowerUpCooldownComplete = () => { };
		}

		public Action PowerUpCooldownComplete { get; set; }
		
		public bool IsOnCooldown 
		{ 
			get { return this.CooldownTimeRemaining > 0f; }
		}

		public float CooldownTimeRemaining
		{
			get
			{
				if (_startTime == null)
					return 0f;

				var elapsedCooldownTime = ScaledRealtimeManager.Time - _startTime.Value;

				// Example: an 18 s cooldown started at 100 and read at 106 gives 12 s, and a
				// percentage of about 0.67. Past 118 the result is negative and is clamped to 0.
				var timeRemaining = CooldownTimeSeconds - elapsedCooldownTime;

				return Mathf.Max(0f, timeRemaining);
			}
		}

		public float CooldownPercentageRemaining
		{
			get
			{
				return Mathf.Clamp(this.CooldownTimeRemaining / this.CooldownTimeSeconds, 0f, 1f);
			}
		}

		public float CooldownTimeSeconds
		{
			get
			{
				if (_cooldownTimeSeconds <= Mathf.Epsilon)
					_cooldownTimeSeconds = kDefaultPowerUpCooldownTime;

				return _cooldownTimeSeconds;
			}
		}

		public void SetCooldown(float cooldown)
		{
			this._cooldownTimeSeconds = cooldown;
		}

		/// <summary>
		/// Starts the cooldown and schedules a cancelable check for when it runs out
		/// </summary>
		public void HandlePowerUpUsed()
		{
			// Stopping the pending check first makes a second use restart the timer, instead of
			// leaving an older check running alongside.
			this.StopCooldownCoroutine();

			_startTime = ScaledRealtimeManager.Time;
            this.CheckCooldown(false);
		}

		private void CheckCooldown(bool cancelled)
		{
			// A stopped check returns without firing completion or rescheduling.
			if (cancelled)
				return;

			if (!this.IsOnCooldown)
			{
				// Clearing the start time before the callback makes IsOnCooldown false for any
				// handler that reads it.
				_startTime = null;
				this.PowerUpCooldownComplete();
			}
			else
			{
				_checkCooldownCoroutine = this.CooldownTimeRemaining.DoAfterDelay(CheckCooldown);
			}
		}		

		private void StopCooldownCoroutine()
		{
			if (_checkCooldownCoroutine != null)
			{
				_checkCooldownCoroutine.Stop();
				_checkCooldownCoroutine = null;
			}
		}

		public void Reset()
		{
			this.StopCooldownCoroutine();
			_startTime = null;
		}

        #region IDisposable implementation
        public void Dispose()
        {
            this.StopCooldownCoroutine ();
        }
        #endregion IDisposable implementation
	}
}
