/*
 * Static registry holding at most one mystery box manager per type; the first registration for a
 * type wins, and later ones are ignored until Dispose clears the map.
 */
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.MysteryBox
{
    public static class MysteryBoxManagerFactory
    {
        private static Dictionary<MysteryBoxType, IMysteryBoxManager> _managerMap = new Dictionary<MysteryBoxType, IMysteryBoxManager>();
        
        public static void RegisterManager(IMysteryBoxManager manager)
        {
            if(_managerMap.ContainsKey(manager.MysteryBoxType))
            {
                return;
            }
            
            _managerMap[manager.MysteryBoxType] = manager;
        }
        
        public static IMysteryBoxManager GetManager(MysteryBoxType mysteryBoxType)
        {
            // Unregistered types get the NullMysteryBoxManager singleton instead of null.
            return _managerMap.GetValueOrDefault(mysteryBoxType, NullMysteryBoxManager.Instance);
        }
        
        public static void Dispose()
        {
            _managerMap.Clear();
        }
    }
}
