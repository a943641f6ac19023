using UnityEngine;

namespace Belsavel.Core.Initialization
{
	/// <summary>
	/// Loads the on-screen stats monitor once the start has finished: the "StatsMonitor" prefab
	/// from Resources, on development builds only and only when the prefab is there.
	/// </summary>
	public class StatsMonitorLoader : Singleton<StatsMonitorLoader>
	{
		public const string kStatsMonitorPrefabPath = "StatsMonitor";

		private GameObject _statsMonitor;

		public void Initialize()
		{
			if (_statsMonitor != null || !Debug.isDebugBuild)
			{
				return;
			}

			GameObject prefab = Resources.Load<GameObject>(kStatsMonitorPrefabPath);
			if (prefab == null)
			{
				return;
			}
			_statsMonitor = Instantiate(prefab, transform);
		}
	}
}
