using Belsavel.Core.GameContext;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// A model fed by the game-context store: it holds the message that arrives under its key.
	/// TMessage may be an interface the arriving message implements. An optional model may be
	/// missing from the game context.
	/// </summary>
	public class GameContextModel<TMessage, TModel> : Singleton<TModel> where TModel : MonoBehaviour
	{
		public TMessage Data { get; protected set; }

		public void InitGameContextModel(IGameContextController controller, string key, CacheDataType cacheDataType, bool optional = false)
		{
			controller.RegisterModel(key, cacheDataType, data =>
			{
				Data = (TMessage)data;
				HandleDataUpdated(Data);
			}, optional);
		}

		public virtual bool HasData()
		{
			return Data != null;
		}

		protected virtual void HandleDataUpdated(TMessage data)
		{
		}
	}
}
