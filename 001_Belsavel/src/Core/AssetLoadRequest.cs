using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// The result of loading an asset, from Resources or an asset bundle. It can be polled or
	/// yielded from a coroutine, which waits until IsFinished.
	/// </summary>
	public abstract class AssetLoadRequest : CustomYieldInstruction, IAsyncRequest
	{
		protected AssetLoadRequest()
		{
		}

		public abstract string Error { get; }
		public abstract bool IsFinished { get; }
		public abstract float Progress { get; }

		public abstract T Asset<T>() where T : class;

		public override bool keepWaiting
		{
			get { return !IsFinished; }
		}
	}
}
