/*
 * Disposable controller that presents the collection and reloads its model data.
 */
using System;

namespace Belsavel.Game.Social
{
	public interface ISocialCollectionViewController : IDisposable
	{
		void Present ();
		void ReloadModelData ();
	}
}
