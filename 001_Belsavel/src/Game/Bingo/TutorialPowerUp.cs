/*
 * Tutorial power-up with id 8. Each Apply builds a fresh special-tile behaviour, configures it
 * from TutorialPowerUpBehaviour (special tile id 8) and applies it at level 1, whatever level is
 * passed in.
 */
using Belsavel.Game.PowerUps;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
	public class TutorialPowerUp : IBingoPowerUp
	{
		public TutorialPowerUp()
		{
		}

		public int PowerUpId
		{
			get { return 8; }
		}
		
		public string Thumbnail
		{
			get { return "power_up_bar_random_daub"; }
		}

        public void Apply(BingoPowerUpBehaviourContext context, int powerUpLevel)
		{
			TutorialFreeDaubPowerUpBehaviourSpecialTile behaviour = new TutorialFreeDaubPowerUpBehaviourSpecialTile();
			behaviour.Configure(new TutorialPowerUpBehaviour());

			behaviour.Apply(context, 1); // don't care about certain parameters
		}
	}
}
