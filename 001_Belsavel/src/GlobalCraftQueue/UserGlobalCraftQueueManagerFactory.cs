/*
 * Holds the user global craft queue manager used by UserGlobalCraftQueue, falling back on first
 * use to a UserGlobalCraftQueueManager kept in a separate field.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.CraftQueue;

namespace Belsavel.GlobalCraftQueue
{
	public static class UserGlobalCraftQueueManagerFactory
	{
		private static IUserCraftQueueManager _userGlobalCraftQueueManagerInstance = null;
		private static IUserCraftQueueManager _defaultUserGlobalCraftQueueManager = null;
		
		public static IUserCraftQueueManager GetUserGlobalCraftQueueManager()
		{
			if (_userGlobalCraftQueueManagerInstance == null)
			{
				_userGlobalCraftQueueManagerInstance = GetDefaultUserGlobalCraftQueueManager();
			}
			
			return _userGlobalCraftQueueManagerInstance;
		}
		
		private static IUserCraftQueueManager GetDefaultUserGlobalCraftQueueManager()
		{
			if (_defaultUserGlobalCraftQueueManager == null)
			{
				_defaultUserGlobalCraftQueueManager = new UserGlobalCraftQueueManager();
			}
			
			return _defaultUserGlobalCraftQueueManager;
		}
		
		/// <summary>
		/// Stores the given manager without disposing the old one; passing null makes the next get
		/// fall back to the default instance.
		/// </summary>
		public static void SetUserGlobalCraftQueueManager(IUserCraftQueueManager userGlobalCraftQueueManager)
		{
			_userGlobalCraftQueueManagerInstance = userGlobalCraftQueueManager;
		}
	}
}
