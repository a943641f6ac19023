/*
 * Holds the process-wide global craft queue manager: the getter creates and initializes a default
 * GlobalCraftQueueManager on first use, and the setter swaps in another implementation.
 */
using Belsavel.Core;

namespace Belsavel.GlobalCraftQueue
{
	public static class GlobalCraftQueueManagerFactory
	{
		private static IGlobalCraftQueueManager _globalCraftQueueManagerInstance = null;
		private static IGlobalCraftQueueManager _defaultGlobalCraftQueueManager = null;

		public static IGlobalCraftQueueManager GetGlobalCraftQueueManager()
		{
			if (_globalCraftQueueManagerInstance == null)
			{
				_globalCraftQueueManagerInstance = GetDefaultGlobalCraftQueueManager();
			}

			return _globalCraftQueueManagerInstance;
		}

		public static IGlobalCraftQueueManager GetDefaultGlobalCraftQueueManager()
		{
			if (_defaultGlobalCraftQueueManager == null)
			{
				_defaultGlobalCraftQueueManager = new GlobalCraftQueueManager();
				_defaultGlobalCraftQueueManager.Initialize();
			}

			return _defaultGlobalCraftQueueManager;
		}

		/// <summary>
		/// Disposes the current instance, if any, before storing and initializing the new one, so
		/// the outgoing manager gets Dispose and the incoming one gets Initialize.
		/// </summary>
		public static void SetGlobalCraftQueueManager(IGlobalCraftQueueManager globalCraftQueueManager)
		{
			if(_globalCraftQueueManagerInstance != null)
			{
				_globalCraftQueueManagerInstance.Dispose();
			}
			
			_globalCraftQueueManagerInstance = globalCraftQueueManager;

			_globalCraftQueueManagerInstance.Initialize();
		}
	}
}
