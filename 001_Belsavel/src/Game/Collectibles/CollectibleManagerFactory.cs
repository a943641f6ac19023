/*
 * Holds the one ICollectibleManager shared across the game. SetManager stores it and GetManager
 * returns it, throwing until a non-null manager has been set, so setup must call SetManager before
 * any consumer asks for it.
 */
using System;

namespace Belsavel.Game.Collectibles
{

    public static class CollectibleManagerFactory
    {
        private static ICollectibleManager _collectibleManager;

        static CollectibleManagerFactory()
        {

        }

        public static void SetManager(ICollectibleManager collectibleManager)
        {
            _collectibleManager = collectibleManager;
        }

        public static ICollectibleManager GetManager()
        {
            if (_collectibleManager == null)
            {
                throw new Exception("Manager not set for CollectibleManagerFactory. Please make sure to call SetManager on initialization.");
            }

            return _collectibleManager;
        }

    }
}
