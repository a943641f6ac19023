/*
 * Static holder for the spotlight manager registered at startup; GetManager throws until
 * SetManager has stored a non-null manager, and each SetManager call replaces the previous one.
 */
using System;

namespace Belsavel.Spotlight
{
    public static class SpotlightManagerFactory
    {
        private static ISpotlightManager _spotlightManager;

        public static void SetManager(ISpotlightManager spotlightManager)
        {
            _spotlightManager = spotlightManager;
        }

        public static ISpotlightManager GetManager()
        {
            if(_spotlightManager == null)
            {
                throw new Exception("Manager not set for SpotlightManagerFactory. Please make sure to call SetManager on initialization.");
            }

            return _spotlightManager;
        }
    }
}
