/*
 * Defines the in-game debug menu item labeled "Currency", whose PrefabName names the
 * DebugCurrencyView prefab; both overrides are sealed.
 */
namespace Belsavel.Core
{
    public class InGameDebugCurrencyMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "Currency";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugCurrencyView";
            }
        }
        #endregion
    }
}
