using System;
using System.Collections.Generic;
using System.IO;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.Core.GameContext
{
	/// <summary>
	/// The game-context store. Models register the key their data comes under; a game context
	/// (from the server, the offline cache or the bootstrap file) hands each model its message,
	/// then the key observers and the update events hear of it. User data (as the models hold it,
	/// with the changes they made) and the change-event version are cached on request, server
	/// system data when it arrives. The offline cache counts as complete only when it holds every
	/// key a non-optional model registered.
	/// </summary>
	public class GameContextController : MonoBehaviour, IGameContextController, IGameContextCacheHolder
	{
		public const string kChangeEventVersionKey = "ChangeEventVersion";
		const string kBootstrapFileName = "bootstrap_gameContext.pb";

		public static event Action<Dictionary<string, object>> OnGameContextUpdated = delegate {};
		public static event Action<Dictionary<string, object>> OnGameContextUpdatedFromServer = delegate {};

		static GameContextController _current;

		readonly Dictionary<string, List<Action<object>>> _setters = new Dictionary<string, List<Action<object>>>();
		readonly Dictionary<string, CacheDataType> _cacheDataTypes = new Dictionary<string, CacheDataType>();
		readonly HashSet<string> _requiredKeys = new HashSet<string>();
		/// <summary>The message of each key, as the models hold it (with the changes they make to it).</summary>
		readonly Dictionary<string, object> _data = new Dictionary<string, object>();
		readonly List<GameContextObserver> _observers = new List<GameContextObserver>();
		readonly List<GameContextCacheComponent> _caches = new List<GameContextCacheComponent>();

		public uint ChangeEventVersion { get; private set; }

		/// <summary>The keys the models registered under.</summary>
		public ICollection<string> ModelKeys
		{
			get { return _setters.Keys; }
		}

		void Awake()
		{
			_current = this;
		}

		void OnDestroy()
		{
			if (_current == this)
				_current = null;
		}

		public void Init()
		{
			_current = this;
			if (_caches.Count > 0)
				return;
			foreach (CacheDataType dataType in new[] { CacheDataType.User, CacheDataType.System, CacheDataType.SDV })
				RegisterCacheLoader(new GameContextCacheComponent(dataType, Path.Combine(DeviceUtils.Instance.PersistentDataPath, "gameContext_" + dataType + ".pb")));
		}

		public void RegisterCacheLoader(GameContextCacheComponent cacheLoader)
		{
			_caches.Add(cacheLoader);
		}

		public void RegisterModel(string key, CacheDataType cacheDataType, Action<object> setData, bool optional)
		{
			List<Action<object>> setters;
			if (!_setters.TryGetValue(key, out setters))
				_setters[key] = setters = new List<Action<object>>();
			setters.Add(setData);
			_cacheDataTypes[key] = cacheDataType;
			if (!optional)
				_requiredKeys.Add(key);
		}

		public void UnregisterModel(string key, Action<object> setData)
		{
			List<Action<object>> setters;
			if (_setters.TryGetValue(key, out setters))
				setters.Remove(setData);
		}

		internal void AddObserver(GameContextObserver observer)
		{
			_observers.Add(observer);
		}

		internal void RemoveObserver(GameContextObserver observer)
		{
			_observers.Remove(observer);
		}

		/// <summary>
		/// Loads the offline caches (or, when asked and there is no cache, the bootstrap file
		/// shipped in StreamingAssets). True when user and system data both came from the cache, or
		/// the bootstrap was loaded.
		/// </summary>
		public bool TryLoadFromCache(bool loadFromBootstrap)
		{
			var merged = new GameContextMessage();
			var keys = new List<string>();
			var values = new List<SelfDescribingProtobufMessage>();
			bool hasUser = false, hasSystem = false;
			foreach (GameContextCacheComponent cache in _caches)
			{
				GameContextMessage message = cache.Load();
				if (message == null)
					continue;
				if (cache.DataType == CacheDataType.User)
				{
					hasUser = true;
					merged.ChangeEventVersion = message.ChangeEventVersion;
				}
				if (cache.DataType == CacheDataType.System)
					hasSystem = true;
				Collect(message, keys, values);
			}

			bool loaded = hasUser && hasSystem;
			foreach (string key in _requiredKeys)
				loaded &= keys.Contains(key);
			if (keys.Count == 0 && loadFromBootstrap)
			{
				string path = Path.Combine(Application.streamingAssetsPath, kBootstrapFileName);
				if (File.Exists(path))
				{
					merged = ProtobufMessage.Deserialize<GameContextMessage>(File.ReadAllBytes(path));
					loaded = true;
					Apply(merged, false, true);
					return loaded;
				}
			}
			if (keys.Count == 0 && !hasUser)
				return false;

			merged.keys = keys.ToArray();
			merged.values = values.ToArray();
			Apply(merged, false, hasUser);
			return loaded;
		}

		/// <summary>
		/// A game context from the server: applied, and its system data cached.
		/// </summary>
		public void UpdateFromServer(byte[] gameContext)
		{
			Apply(ProtobufMessage.Deserialize<GameContextMessage>(gameContext), true, true);
			SaveCaches(CacheDataType.System);
			SaveCaches(CacheDataType.SDV);
		}

		/// <summary>
		/// notifyObservers also tells the observers of the version key.
		/// </summary>
		public void UpdateChangeEventVersion(uint version, bool notifyObservers = false)
		{
			ChangeEventVersion = version;
			if (notifyObservers)
				NotifyObservers(kChangeEventVersionKey, version);
		}

		public static void SaveUserToOfflineCache()
		{
			if (_current != null)
				_current.SaveCaches(CacheDataType.User);
		}

		void SaveCaches(CacheDataType dataType)
		{
			foreach (GameContextCacheComponent cache in _caches)
			{
				if (cache.DataType != dataType)
					continue;
				var message = new GameContextMessage();
				if (dataType == CacheDataType.User)
					message.ChangeEventVersion = ChangeEventVersion;
				var keys = new List<string>();
				var values = new List<SelfDescribingProtobufMessage>();
				foreach (KeyValuePair<string, object> entry in _data)
				{
					CacheDataType keyType;
					if (_cacheDataTypes.TryGetValue(entry.Key, out keyType) && keyType == dataType)
					{
						keys.Add(entry.Key);
						values.Add(new SelfDescribingProtobufMessage((ISerializableByteArray)entry.Value));
					}
				}
				message.keys = keys.ToArray();
				message.values = values.ToArray();
				cache.Save(message);
			}
		}

		static void Collect(GameContextMessage message, List<string> keys, List<SelfDescribingProtobufMessage> values)
		{
			if (message.keys == null || message.values == null)
				return;
			for (int i = 0; i < message.keys.Length && i < message.values.Length; i++)
			{
				keys.Add(message.keys[i]);
				values.Add(message.values[i]);
			}
		}

		void Apply(GameContextMessage message, bool fromServer, bool hasVersion)
		{
			var updated = new Dictionary<string, object>();
			if (hasVersion)
			{
				ChangeEventVersion = message.ChangeEventVersion;
				updated[kChangeEventVersionKey] = message.ChangeEventVersion;
			}

			var keys = new List<string>();
			var values = new List<SelfDescribingProtobufMessage>();
			Collect(message, keys, values);
			for (int i = 0; i < keys.Count; i++)
			{
				object value = values[i].GetContainedMessage();
				if (value == null)
					continue;
				_data[keys[i]] = value;
				updated[keys[i]] = value;
				List<Action<object>> setters;
				if (_setters.TryGetValue(keys[i], out setters))
					foreach (Action<object> setData in setters)
						setData(value);
			}

			foreach (KeyValuePair<string, object> entry in updated)
				NotifyObservers(entry.Key, entry.Value);
			OnGameContextUpdated(updated);
			if (fromServer)
				OnGameContextUpdatedFromServer(updated);
		}

		void NotifyObservers(string key, object value)
		{
			foreach (GameContextObserver observer in _observers.ToArray())
				if (observer.propertyName == key)
					observer.Notify(value);
		}
	}
}
