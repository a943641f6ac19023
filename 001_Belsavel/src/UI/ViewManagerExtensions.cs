using System;

namespace Belsavel.UI
{
    /// <summary>
    /// The view manager's loads, in the static form some callers use.
    /// </summary>
    public static class ViewManagerExtensions
    {
        public static ViewLoadRequest Create<T>(this ViewManager viewManager, string prefabName, Action<T> callback)
        {
            return viewManager.Create(prefabName, callback);
        }

        public static ViewLoadRequest ReuseOrCreate<T>(this ViewManager viewManager, string prefabName, Action<T> callback)
        {
            return viewManager.ReuseOrCreate(prefabName, callback);
        }
    }
}
