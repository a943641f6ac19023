/*
 * Returns the user's power-ups as a list of PowerUpAmount values.
 */
using System.Collections.Generic;

using Belsavel.Game.PowerUps;

namespace Belsavel.Game.PowerUp
{
	public interface IUserPowerUpListProvider
	{
		List<PowerUpAmount> GetUserPowerUpList ();
	}
}
