/*
 * Defines the in-game debug menu item labeled "Match Resolution", whose PrefabName is
 * "DebugMatchReferenceResolution"; both Name and PrefabName are sealed overrides.
 */
namespace Belsavel.Core
{
    public class InGameDebugMatchReferenceResolutionMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "Match Resolution";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugMatchReferenceResolution";
            }
        }
        #endregion
    }
}
