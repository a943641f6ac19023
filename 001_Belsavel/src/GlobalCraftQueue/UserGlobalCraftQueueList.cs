/*
 * Model for all of the player's global craft queues, keyed by craft queue id. The serialized
 * dictionary in Data holds the messages, and _globalQueueDictionary holds UserGlobalCraftQueue
 * wrappers built from them. HandleDataUpdated rebuilds the wrappers from scratch, and
 * UpdateOrAddUserGlobalCraftQueue writes one message and its wrapper together.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ProtoBuf;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.GlobalCraftQueue
{
	[Serializable]
	[ProtoContract]
	public class UserGlobalCraftQueueList : GameContextModel<UserGlobalCraftQueueDictionaryMessage, UserGlobalCraftQueueList>
	{
		private Dictionary<int, UserGlobalCraftQueue> _globalQueueDictionary = new Dictionary<int, UserGlobalCraftQueue>();

		public UserGlobalCraftQueueList()
		{
		}

		protected UserGlobalCraftQueue this[int craftQueueId]
		{
			get
			{
				return _globalQueueDictionary.GetValueOrDefault(craftQueueId);
			}
		}

		public bool ContainsKey(int craftQueueId)
		{
			return _globalQueueDictionary.ContainsKey(craftQueueId);
		}

		/// <summary>
		/// Returns null for an id the player has no record of, which callers such as
		/// IsGlobalCraftQueueFull treat as full or locked.
		/// </summary>
		public UserGlobalCraftQueue LoadByCraftQueueId(int craftQueueId)
		{
			if (!_globalQueueDictionary.ContainsKey(craftQueueId))
				return null;
			return this[craftQueueId];
		}

		public bool IsQueueEmpty(int craftQueueId)
		{
			return this[craftQueueId].QueuedCraftCount == 0;
		}

		public ICollection UserGlobalCraftQueues
		{
			get
			{
				return _globalQueueDictionary.Values;
			}
		}


		/// <summary>
		/// A fresh wrapper is built over the new message, so a wrapper handed out earlier for this
		/// id no longer sees later changes.
		/// </summary>
		public void UpdateOrAddUserGlobalCraftQueue(UserGlobalCraftQueueMessage userGlobalCraftQueueMessage)
		{
			Data.data[userGlobalCraftQueueMessage.craftQueueId] = userGlobalCraftQueueMessage;
			var globalCraftQueue = new UserGlobalCraftQueue(userGlobalCraftQueueMessage);
			_globalQueueDictionary.Update(userGlobalCraftQueueMessage.craftQueueId, globalCraftQueue);
		}


		protected override void HandleDataUpdated(UserGlobalCraftQueueDictionaryMessage data)
		{
			// Cleared first so ids absent from the new data disappear; null data leaves the model
			// empty.
			_globalQueueDictionary.Clear();

			if (data == null || data.data == null) 
				return;

			foreach (var message in data.data)
			{
				var userGlobalCraftQueue = new UserGlobalCraftQueue(message.Value);
				_globalQueueDictionary.Add(message.Key, userGlobalCraftQueue);
			}
		}
	}
}
