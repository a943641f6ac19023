using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// One object pool for each pool key (the empty key is the shared pool), made on first use.
	/// </summary>
	public static class ObjectPoolFactory
	{
		private static readonly Dictionary<string, IObjectPool> _pools = new Dictionary<string, IObjectPool>();

		public static IObjectPool GetObjectPool(string key = "")
		{
			key = key ?? string.Empty;
			IObjectPool pool;
			if (!_pools.TryGetValue(key, out pool))
			{
				pool = new ObjectPool(key);
				_pools[key] = pool;
			}
			return pool;
		}
	}
}
