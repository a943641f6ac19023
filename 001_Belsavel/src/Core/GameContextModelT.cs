using System;
using Belsavel.Core.GameContext;

namespace Belsavel.Core
{
	/// <summary>
	/// A model the game creates itself (not a scene singleton), fed by the game-context store with
	/// the message that arrives under PropertyName. An optional model may be missing from the game
	/// context: its getters then work on no data. Dispose stops the updates.
	/// </summary>
	public class GameContextModel<TMessage> : IGameContextModel, IDisposable where TMessage : class
	{
		IGameContextController _controller;
		Action<object> _setData;

		public TMessage Data { get; protected set; }

		public string PropertyName { get; set; }

		public bool Optional { get; set; }

		public CacheDataType CacheType { get; set; }

		/// <summary>
		/// updateBeforeCacheNameIdChanged marks models that take new data before the store switches
		/// the player whose caches it holds; this store keeps one player, so the flag changes nothing.
		/// </summary>
		public void InitGameContextModel(IGameContextController gcController, string propertyName, CacheDataType cacheType, bool optional = false, bool updateBeforeCacheNameIdChanged = false)
		{
			PropertyName = propertyName;
			CacheType = cacheType;
			Optional = optional;
			InitGameContextModel(gcController);
		}

		public void InitGameContextModel(IGameContextController gcController)
		{
			_controller = gcController;
			_setData = data =>
			{
				Data = (TMessage)data;
				HandleDataUpdated(Data);
			};
			gcController.RegisterModel(PropertyName, CacheType, _setData, Optional);
		}

		public virtual bool HasData()
		{
			return Data != null;
		}

		protected virtual void HandleDataUpdated(TMessage data)
		{
		}

		protected virtual void HandleOnDispose()
		{
		}

		public virtual void Dispose()
		{
			if (_controller != null)
			{
				_controller.UnregisterModel(PropertyName, _setData);
				_controller = null;
			}
			HandleOnDispose();
		}
	}
}
