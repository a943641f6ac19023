/*
 * Defines the in-game debug menu item labeled "Time Control"; its PrefabName is "DebugTime", and
 * both overrides are sealed.
 */
namespace Belsavel.Core
{
    public class InGameDebugTimeControlMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "Time Control";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugTime";
            }
        }
        #endregion
    }
}
