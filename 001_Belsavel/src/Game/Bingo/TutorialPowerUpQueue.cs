/*
 * Power-up queue that always offers a single TutorialPowerUp and starts with 42 uses. Each
 * HandlePowerUpUsed takes one away, so three uses leave 39. Disabled lists, inventory changes and
 * game end leave the queue untouched.
 */
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
	public class TutorialPowerUpQueue : IPowerUpQueue
	{
		private const int kTutorialStartingPowerUpCount = 42;
		
		public TutorialPowerUpQueue()
		{
			ActivePowerUp = new TutorialPowerUp();
			AvailablePowerUpAmount = kTutorialStartingPowerUpCount;
		}
		
		public IBingoPowerUp ActivePowerUp
		{
			get;
			private set;
		}
		
		public int AvailablePowerUpAmount
		{
			get;
			private set;
		}

		public void SetDisabledPowerUps (int[] disabledPowerUps)
		{
		}
		
		public void HandlePowerUpUsed()
		{
			AvailablePowerUpAmount--;
		}
		
		public void HandlePowerUpInventoryChanged()
		{
		}
		
		public void HandleGameEnded()
		{
		}
	}
}
