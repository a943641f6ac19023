/*
 * Defines the in-game debug menu item labeled "Device Info", whose PrefabName points at the
 * DebugDeviceInfoView prefab; both overrides are sealed.
 */
namespace Belsavel.Core
{
    public class InGameDebugDeviceInfoMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "Device Info";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugDeviceInfoView";
            }
        }
        #endregion
    }
}
