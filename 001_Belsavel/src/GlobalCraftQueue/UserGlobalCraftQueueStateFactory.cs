/*
 * Supplies the state factory that UserGlobalCraftQueue.EnqueueCraft hands to the manager, creating
 * a DefaultUserGlobalCraftQueueStateFactory on first use.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public static class UserGlobalCraftQueueStateFactory
	{
		private static IUserCraftQueueStateFactory _userGlobalCraftQueueStateFactoryInstance = null;
		private static IUserCraftQueueStateFactory _defaultUserGlobalCraftQueueStateFactoryInstance = null;

		/// <summary>
		/// An override set through SetUserGlobalCraftQueueStateFactory takes precedence; after it
		/// is set to null, the next call restores the cached default rather than building a new
		/// one.
		/// </summary>
		public static IUserCraftQueueStateFactory GetUserGlobalCraftQueueStateFactory()
		{
			if (_userGlobalCraftQueueStateFactoryInstance == null)
			{
				_userGlobalCraftQueueStateFactoryInstance = GetDefaultUserGlobalCraftQueueStateFactory();
			}
			
			return _userGlobalCraftQueueStateFactoryInstance;
		}

		private static IUserCraftQueueStateFactory GetDefaultUserGlobalCraftQueueStateFactory()
		{
			if (_defaultUserGlobalCraftQueueStateFactoryInstance == null)
			{
				_defaultUserGlobalCraftQueueStateFactoryInstance = new DefaultUserGlobalCraftQueueStateFactory();
			}
			
			return _defaultUserGlobalCraftQueueStateFactoryInstance;
		}

		public static void SetUserGlobalCraftQueueStateFactory(IUserCraftQueueStateFactory userGlobalCraftQueueStateFactoryInstance)
		{
			_userGlobalCraftQueueStateFactoryInstance = userGlobalCraftQueueStateFactoryInstance;
		}
	}
}
