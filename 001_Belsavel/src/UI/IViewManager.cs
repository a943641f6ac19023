using System;

namespace Belsavel.UI
{
	/// <summary>
	/// A place views are shown in (ViewManager is the one on a canvas).
	/// </summary>
	public interface IViewManager
	{
		ViewLoadRequest FindReuseOrCreate<T>(string prefabName, Action<T> callback);
	}
}
