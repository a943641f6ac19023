/*
 * Defines the in-game debug menu item labeled "Switch Environments", with PrefabName naming the
 * DebugEnvironmentSwitcher prefab; both overrides are sealed against further change.
 */
namespace Belsavel.Core
{
    public class InGameDebugEnvironmentSwitcherMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation

        public sealed override string Name
        {
            get
            {
                return "Switch Environments";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugEnvironmentSwitcher";
            }
        }
        #endregion
    }
}
