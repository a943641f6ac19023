/*
 * Returns the last registered camera switcher, or a new NullCameraSwitcher when none is set, so
 * the result is never null.
 */
using UnityEngine;

using Belsavel.Core;

namespace Belsavel.Game
{
    public static class CameraSwitcherLocator
    {
        private static ICameraSwitcher _switcher = null;
        
        public static ICameraSwitcher GetCameraSwitcher()
        {
            if (_switcher == null)
            {
                return new NullCameraSwitcher();
            }
            return _switcher;
        }
        
        public static void SetCameraSwitcher(ICameraSwitcher switcher)
        {
            _switcher = switcher;
        }
    }
}
