/*
 * Implements ICardCollectionData as a collection with no cards, so every query reports zero, an
 * empty array, false or null. Its two events accept subscribers, but nothing shown here raises
 * them.
 */
using Belsavel.Core;
using System;
using UnityEngine;

namespace Belsavel.Game.Bingo {
  public class NullCardCollection : ICardCollectionData {
    private BingoCardControllerTileEvent privateTileCorrectlyDaubed = (IBingoCardController card, IBingoTileData tile) => { };
    private Action privateActivePageUpdated = () => { };

    public event BingoCardControllerTileEvent TileCorrectlyDaubed { add { privateTileCorrectlyDaubed += value; } remove { privateTileCorrectlyDaubed -= value; } }
    public event Action ActivePageUpdated { add { privateActivePageUpdated += value; } remove { privateActivePageUpdated -= value; } }

    private static NullCardCollection _instance;

    /// <summary>
    /// Creates the shared instance on first access and returns that same object on later calls.
    /// </summary>
    public static NullCardCollection Instance { get { if (_instance == null) { _instance = new NullCardCollection(); } return _instance; } }

    public int CardCount { get { return 0; } }

    /// <summary>
    /// Logs the call through S8Debug, then returns a new empty array on each call.
    /// </summary>
    public int[] GetCardIndices() { S8Debug.LogMethod(); return new int[] { }; }

    public bool IsCardIndexInActivePage(int cardIndex) { S8Debug.LogMethod(); return false; }

    public IBingoCardController GetCardForIndex(int index) { S8Debug.LogMethod(); return null; }
  }
}
