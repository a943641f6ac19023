/*
 * Fixed behaviour data for the tutorial power-up: one use, one card, multiplier 1 and the name
 * "Tutorial". Its SpecialTileId of 8 is what TutorialFreeDaubPowerUpBehaviourSpecialTile.Configure
 * copies before placing the tile.
 */
using Belsavel.Game.PowerUps;

namespace Belsavel.Game.Bingo
{
	public class TutorialPowerUpBehaviour : IPowerUpBehaviour
	{
		public TutorialPowerUpBehaviour()
		{
		}

		#region IPowerUpBehaviour

		public int Amount
		{
			get { return 1; } // don't care about amount here
		}

		public int CardCount
		{
			get { return 1; }	// always 1 card
		}

		public float CardMultiplier
		{
			get { return 1f; }	// always 1 card multiplier
		}

		public string BehaviourName
		{
			get { return "Tutorial"; }
		}

		public int SpecialTileId
		{
			get { return 8; }
		}

		#endregion // IPowerUpBehaviour
	}
}
