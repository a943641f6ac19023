/*
 * Static data models are fed through a minimal IGameContextController that only remembers each
 * registered setter by key. A test can then push a message the way the loader would and query the
 * model's singleton afterwards. Because WaitingTipList.Instance and SoundDefinitionList.Instance
 * are shared, each test pushes an empty message in finally so no data leaks into other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Belsavel.Core.GameContext;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Bingo
{
	/// <summary>The room's static data models, fed as the loader registers them.</summary>
	public class GameDataModelTests
	{
		class Store : Belsavel.Core.IGameContextController
		{
			public readonly Dictionary<string, Action<object>> Setters = new Dictionary<string, Action<object>>();
			/// <summary>
			/// A second registration under the same key replaces the first. The cache type and the
			/// optional flag are ignored.
			/// </summary>
			public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional) { Setters[key] = setData; }
			public void UnregisterModel(string key, Action<object> setData) { Setters.Remove(key); }
		}

		[Fact]
		public void WaitingTipsComeByWeightAndAZeroWeightTipNever()
		{
			var store = new Store();
			WaitingTipList.Instance.InitGameContextModel(store, "WaitingTipList", CacheDataType.System);
			store.Setters["WaitingTipList"](new WaitingTipListMessage { waitingTips = new[]
			{
				new WaitingTipMessage { weight = 3, localizationKey = "often" },
				new WaitingTipMessage { weight = 0, localizationKey = "never" },
				new WaitingTipMessage { weight = 1, localizationKey = "seldom" }
			} });

			try
			{
				// Weights 3 and 1 give an expected 300 "often" out of 400 picks. The range 240–360
				// allows for random spread, and every pick that is not "often" must be "seldom".
				var picked = Enumerable.Range(0, 400).Select(i => WaitingTipList.Instance.GetRandomWaitingTip().LocalizationKey).ToList();

				Assert.DoesNotContain("never", picked);
				int often = picked.Count(key => key == "often");
				Assert.InRange(often, 240, 360);
				Assert.Equal(400 - often, picked.Count(key => key == "seldom"));
			}
			finally
			{
				store.Setters["WaitingTipList"](new WaitingTipListMessage());
			}
		}

		[Fact]
		public void ASoundKeyMapsToTheVoicesFileAndAnUnknownKeyToNone()
		{
			var store = new Store();
			SoundDefinitionList.Instance.InitGameContextModel(store, "SoundDefinitionList", CacheDataType.System);
			store.Setters["SoundDefinitionList"](new SoundDefinitionListMessage { soundDefinitions = new[]
			{
				new SoundDefinitionMessage { key = "noMoreBingos", fileSuffixes = new[] { "_nomore" } }
			} });

			try
			{
				// The result is the voice name followed by the file suffix: "female" + "_nomore".
				// An unknown key gives string.Empty, not null.
				Assert.Equal("female_nomore", SoundDefinitionList.Instance.MapKeyToFile("noMoreBingos", "female"));
				Assert.Equal(string.Empty, SoundDefinitionList.Instance.MapKeyToFile("bingo", "female"));
			}
			finally
			{
				store.Setters["SoundDefinitionList"](new SoundDefinitionListMessage());
			}
		}
	}
}
