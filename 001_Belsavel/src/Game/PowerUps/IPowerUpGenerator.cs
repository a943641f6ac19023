/*
 * Both generator methods take a hash base string and a reward amount and return an int-to-int
 * dictionary.
 */
using System.Collections.Generic;

namespace Belsavel.Game.PowerUps
{
	public interface IPowerUpGenerator
	{
		Dictionary<int, int> GeneratePowerUps (string hashBase, int rewardAmount);
		Dictionary<int, int> GenerateAndStorePowerUps (string hashBase, int rewardAmount);

		bool CanGeneratePowerUp ();
	}
}
