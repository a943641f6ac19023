/*
 * Defines the in-game debug menu item labeled "Time Tracer", whose PrefabName names the
 * DebugTimeTracerView prefab; both overrides are sealed.
 */
namespace Belsavel.Core
{
    public class InGameDebugTrimeTracerMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "Time Tracer";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugTimeTracerView";
            }
        }
        #endregion
    }
}
