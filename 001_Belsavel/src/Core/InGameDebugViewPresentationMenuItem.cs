/*
 * Defines the in-game debug menu item labeled "View Presentation", whose PrefabName names the
 * DebugViewPresentationView prefab; both Name and PrefabName are sealed.
 */
namespace Belsavel.Core
{
    public class InGameDebugViewPresentationMenuItem : InGameDebugMenuItem
    {
        #region InGameDebugMenuItem implementation
        public sealed override string Name
        {
            get
            {
                return "View Presentation";
            }
        }

        protected sealed override string PrefabName
        {
            get
            {
                return "DebugViewPresentationView";
            }
        }
        #endregion
    }
}
