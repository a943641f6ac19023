/*
 * Keeps the latest list of King of the Hill brackets indexed by bracket id, rebuilding the whole
 * map on every data update.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.LimitedTimeEvents.KingOfTheHill
{
    public class KingOfTheHillBracketDictionary : GameContextModel<KingOfTheHillBracketListMessage, KingOfTheHillBracketDictionary>
    {
        private Dictionary<long, KingOfTheHillBracket> _bracketDictionary = new Dictionary<long, KingOfTheHillBracket>();

        public KingOfTheHillBracketDictionary() : base() { }

        public KingOfTheHillBracket GetBracketByBracketId(long bracketId)
        {
            // An unknown id gives null rather than throwing.
            return _bracketDictionary.GetValueOrDefault(bracketId);
        }

        protected override void HandleDataUpdated(KingOfTheHillBracketListMessage data)
        {
            // Clearing first means a null message or null values leaves no brackets at all.
            _bracketDictionary.Clear();

            if (data == null || data.values == null)
            {
                return;
            }

            for (int i = 0; i < data.values.Length; ++i)
            {
                KingOfTheHillBracket bracket = new KingOfTheHillBracket(data.values[i]);

                // Add throws ArgumentException on a repeated id. The brackets added before it stay
                // in the map.
                _bracketDictionary.Add(bracket.Id, bracket);
            }
        }
    }
}
