/*
 * Cooldown for the tutorial power-up that starts inactive and switches on at the first
 * HandlePowerUpUsed call. Nothing in this class turns it off again, because SetCooldown and Reset
 * do nothing. Remaining time and percentage are constants, 1000 and 1, in every state.
 */
using Belsavel.Game.PowerUps;
using System;

namespace Belsavel.Game.Bingo
{
	public class TutorialPowerUpCooldown : IDisposable, IPowerUpCooldown
	{
		private bool _hasCooldown;

		public TutorialPowerUpCooldown()
		{
			_hasCooldown = false;
		}

		public bool IsOnCooldown
		{
			get { return _hasCooldown; }
		}

		public float CooldownTimeRemaining
		{
			get { return 1000f; }
		}

		public float CooldownPercentageRemaining
		{
			get { return 1f; }
		}

		public Action PowerUpCooldownComplete { get; set; }
		
		public void HandlePowerUpUsed()
		{
			_hasCooldown = true;
		}

		public void SetCooldown(float cooldown)
		{
		}

		#region IDisposable 

		public void Reset()
		{
		}

		public void Dispose()
		{
		}

		#endregion // IDisposable
	}
}
