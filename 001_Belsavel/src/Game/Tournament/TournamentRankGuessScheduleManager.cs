/*
 * Turns a score into an estimated rank by linear interpolation between the score/rank points of a
 * Schedule, built from the message dictionary or empty when none is given.
 */
using System.Collections.Generic;
using UnityEngine;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Game.Tournament
{
    public class TournamentRankGuessScheduleManager
    {
        private Schedule<int, int> _schedule = null;

        public TournamentRankGuessScheduleManager(IntToIntDictionaryMessage dict)
        {
            if(dict != null)
            {
                _schedule = new Schedule<int, int>(dict.data);
            }
            else
            {
                _schedule = new Schedule<int, int>();
            }
        }

        public void UpdateStepValue(int key, int value)
        {
            _schedule.UpdateStepValue(key, value);
        }
        
        /// <summary>
        /// Walks the entries keeping beforePair as the last key not above the score and lastPair as
        /// the first key above it, so keys must enumerate in ascending order. A score below the
        /// first key, or at or above the last one, returns that entry's value, at least 1. Example:
        /// points 100→500 and 200→300 give 400 for a score of 150, and the result is truncated to
        /// int.
        /// </summary>
        public int GetValueForKey(int key)
        {
            KeyValuePair<int, int> lastPair = new KeyValuePair<int, int>();
            KeyValuePair<int, int> beforePair; 

            IEnumerator<KeyValuePair<int, int>> iterator = _schedule.GetEnumerator();
            iterator.MoveNext();
            beforePair = iterator.Current;

            iterator = _schedule.GetEnumerator();
            while (iterator.MoveNext())
            {
                lastPair = iterator.Current;
                if (key.CompareTo(lastPair.Key) < 0)
                {
                    break;
                }
                beforePair = lastPair;
            }

            if (beforePair.Key == lastPair.Key)
            {
                return Mathf.Max(beforePair.Value, 1);
            }

            float lerpValue = (key - beforePair.Key) / (float)(lastPair.Key - beforePair.Key);

            return (int)Mathf.Lerp(beforePair.Value, lastPair.Value, lerpValue);
        }
    }
}
