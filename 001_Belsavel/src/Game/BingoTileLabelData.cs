/*
 * Holds a serialized table of string keys with kern offsets and scans it in order, returning the
 * first matching offset, or zero when no key matches.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Game
{
  public class BingoTileLabelData : ScriptableObject
  {
    [System.Serializable]
    private struct LabelData
    {
      public string key;
      public float kernOffset;
    }

    [SerializeField]
    private LabelData[] _kernTable;

    public float KernOffset(string key)
    {
      for (int i = 0; i < _kernTable.Length; ++i) {
        if (_kernTable[i].key.Equals(key)) {
          return _kernTable[i].kernOffset;
        }
      }
      return 0.0f;
    }
  }
}
