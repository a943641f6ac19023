using System.Collections.Generic;

namespace Belsavel.UI
{
    /// <summary>
    /// The live view managers, found by the name of their game object; the main one is the
    /// manager marked isMainViewManager.
    /// </summary>
    public static class ViewManagerRegistry
    {
        private static readonly List<ViewManager> _viewManagers = new List<ViewManager>();

        public static ViewManager MainViewManager
        {
            get { return _viewManagers.Find(v => v != null && v.isMainViewManager); }
        }

        public static ViewManager NamedViewManager(string name)
        {
            return _viewManagers.Find(v => v != null && v.gameObject.name == name);
        }

        internal static void Register(ViewManager viewManager)
        {
            _viewManagers.Add(viewManager);
        }

        internal static void Unregister(ViewManager viewManager)
        {
            _viewManagers.Remove(viewManager);
        }
    }
}
