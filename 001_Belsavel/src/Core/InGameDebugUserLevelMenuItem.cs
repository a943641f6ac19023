/*
 * Defines the in-game debug menu item labeled "User Level", whose PrefabName names the
 * DebugUserLevelView prefab; both overrides are sealed.
 */
namespace Belsavel.Core
{
    public class InGameDebugUserLevelMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "User Level";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugUserLevelView";
            }
        }
        #endregion
    }
}
