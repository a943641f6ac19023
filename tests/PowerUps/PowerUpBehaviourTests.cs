/*
 * Feeds a power-up list through a GameContextStore into PowerUpManager, then reads the behaviour
 * chosen for each charge level: each level takes the step with the highest key that is not above
 * it.
 */
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.PowerUps;
using Xunit;

namespace Belsavel.Tests.PowerUps
{
	public class PowerUpBehaviourTests
	{
		[Fact]
		public void APowerUpActsWithTheStepAtOrBelowItsChargeLevelAndDoesNothingBelowTheFirstStep()
		{
			Engine.Reset();
			var store = new GameContextStore();
			Singleton<PowerUpManager>.Instance.InitGameContextModel(store);
			var steps = new PowerUpBehaviourPerLevelDictionaryMessage();
			steps.data[1] = new PowerUpBehaviourMessage { behaviour = "daub", amount = 1 };
			steps.data[3] = new PowerUpBehaviourMessage { behaviour = "daub", amount = 5, cardCount = 2 };
			store.Send("PowerUps", new PowerUpListMessage { values = new[] { new PowerUpMessage { powerUpId = 2, powerUpBehavioursPerLevel = steps } } });

			IPowerUp powerUp = PowerUpManager.Instance.GetPowerUpList().Single();

			// Levels 1 and 2 fall under step 1 (amount 1). Levels 3 and 9 fall under step 3
			// (amount 5), since no step lies above 3.
			Assert.Equal(new[] { 1, 1, 5, 5 }, new[] { 1, 2, 3, 9 }.Select(level => powerUp.GetBehaviourAtChargeLevel(level).Amount));
			// Level 4 likewise takes step 3, whose cardCount is 2.
			Assert.Equal(2, powerUp.GetBehaviourAtChargeLevel(4).CardCount);
			// Level 0 is below the first step, so the shared NullPowerUpBehaviour instance comes
			// back rather than a new object.
			Assert.Same(NullPowerUpBehaviour.Instance, powerUp.GetBehaviourAtChargeLevel(0));
		}
	}
}
