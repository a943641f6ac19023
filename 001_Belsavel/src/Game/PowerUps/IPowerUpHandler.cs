/*
 * Lists power-ups, consumes or collects one by id with a bool result, and gives each one a weight.
 */
using System.Collections.Generic;

namespace Belsavel.Game.PowerUps
{
	public interface IPowerUpHandler 
	{
		List<IPowerUp> GetPowerUpList ();
		bool ConsumePowerUp (int powerUpId);
		bool CollectPowerUp (int powerUpId);
		int GetWeightForPowerUp (IPowerUp powerUp);
	}
}
