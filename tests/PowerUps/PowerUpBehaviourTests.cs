using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Game.PowerUps;
using Xunit;

namespace Belsavel.Tests.PowerUps
{
	public class PowerUpBehaviourTests
	{
		class Store : IGameContextController
		{
			public readonly Dictionary<string, Action<object>> Setters = new Dictionary<string, Action<object>>();
			public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional) { Setters[key] = setData; }
			public void UnregisterModel(string key, Action<object> setData) { Setters.Remove(key); }
		}

		[Fact]
		public void APowerUpActsWithTheStepAtOrBelowItsChargeLevelAndDoesNothingBelowTheFirstStep()
		{
			Engine.Reset();
			var store = new Store();
			Singleton<PowerUpManager>.Instance.InitGameContextModel(store);
			var steps = new PowerUpBehaviourPerLevelDictionaryMessage();
			steps.data[1] = new PowerUpBehaviourMessage { behaviour = "daub", amount = 1 };
			steps.data[3] = new PowerUpBehaviourMessage { behaviour = "daub", amount = 5, cardCount = 2 };
			store.Setters["PowerUps"](new PowerUpListMessage { values = new[] { new PowerUpMessage { powerUpId = 2, powerUpBehavioursPerLevel = steps } } });

			IPowerUp powerUp = PowerUpManager.Instance.GetPowerUpList().Single();

			Assert.Equal(new[] { 1, 1, 5, 5 }, new[] { 1, 2, 3, 9 }.Select(level => powerUp.GetBehaviourAtChargeLevel(level).Amount));
			Assert.Equal(2, powerUp.GetBehaviourAtChargeLevel(4).CardCount);
			Assert.Same(NullPowerUpBehaviour.Instance, powerUp.GetBehaviourAtChargeLevel(0));
		}
	}
}
