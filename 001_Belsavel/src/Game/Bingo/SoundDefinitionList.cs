/*
 * Maps sound keys to file names, built from each SoundDefinitionListMessage update into a
 * dictionary of SoundDefinition wrappers. MapKeyToFile looks up the key, picks one of that
 * definition's file suffixes at random and puts the caller's prefix in front, so the same key can
 * resolve to a different file on each call.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    [Serializable]
    public class SoundDefinitionList : GameContextModel<SoundDefinitionListMessage,SoundDefinitionList>
    {
        private Dictionary<string, SoundDefinition> _map = new Dictionary<string, SoundDefinition>();

        public SoundDefinitionList(){}

        /// <summary>
        /// An unknown key returns an empty string without the prefix, e.g. a missing key with
        /// prefix "vo_" gives "", while a known key with no suffixes gives just "vo_".
        /// </summary>
        public string MapKeyToFile(string key, string prefix = "")
        {
            var soundDefinition = _map.GetValueOrDefault(key);
            if (soundDefinition == null) return string.Empty;

            return string.Format("{0}{1}", prefix, soundDefinition.GetRandomFileSuffix());
        }

        protected override void HandleDataUpdated(SoundDefinitionListMessage data)
        {
            // An empty list arrives as null. Keys are unique, and a later definition with the
            // same key wins.
            _map.Clear();
            if (Data.soundDefinitions == null) return;
            for (var i = 0; i < Data.soundDefinitions.Length; ++i)
            {
                var message = Data.soundDefinitions[i];
                SoundDefinition soundDefinition = new SoundDefinition(message);
                _map[soundDefinition.Key] = soundDefinition;
            }
        }
    }

    public class SoundDefinition
    {
        private SoundDefinitionMessage _message;

        public SoundDefinition(SoundDefinitionMessage message)
        {
            _message = message;
        }
        
        public string Key
        {
            get { return _message.key; }
        }
        
        public bool CanOverlap
        {
            get { return _message.canOverlap; }
        }
        
        /// <summary>
        /// Null or empty suffix arrays are caught here, so Random() is only reached with at least
        /// one element.
        /// </summary>
        public string GetRandomFileSuffix()
        {
            if (_message.fileSuffixes == null || _message.fileSuffixes.Length <= 0) return string.Empty;

            return _message.fileSuffixes.Random();
        }
        
    }
}
