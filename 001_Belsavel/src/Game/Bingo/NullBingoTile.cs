/*
 * Stands in for a real bingo tile so callers can hold a tile reference without null checks. Every
 * query returns a neutral value (zero, false or a fresh empty list). Every action only logs
 * through S8Debug.LogMethod and returns false. Event subscriptions are stored, but nothing in this
 * class ever raises them. One instance is shared through Instance, though the public constructor
 * still allows separate ones.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Game.Bingo
{
  public class NullBingoTile : IDisposable, IBingoTile, IBingoTileData
  {
    private static NullBingoTile _instance;

    /// <summary>
    /// Each backing delegate starts as an empty no-op, so the add and remove accessors always
    /// combine with a non-null delegate.
    /// </summary>
    private BingoTileEvent _tileCorrectlyDaubed =
      delegate(IBingoTileData tile) {};
    private BingoTileEvent _tileIncorrectlyDaubed =
      delegate(IBingoTileData tile) {};
    private BingoTileEvent _tileUndaubed =
      delegate(IBingoTileData tile) {};

    private SpecialBingoTileEvent _specialTileActivated =
      delegate(IBingoTileData tile, ISpecialBingoTile specialTile) {};
    private SpecialBingoTileEvent _specialTileCollected =
      delegate(IBingoTileData tile, ISpecialBingoTile specialTile) {};

    public NullBingoTile()
    {
    }

    /// <summary>
    /// Subscribers are kept in the backing field, but this class never invokes it, so handlers
    /// never run.
    /// </summary>
    public event BingoTileEvent TileCorrectlyDaubed
    {
      add
      {
        _tileCorrectlyDaubed += value;
      }
      remove
      {
        _tileCorrectlyDaubed -= value;
      }
    }

    public event BingoTileEvent TileIncorrectlyDaubed
    {
      add
      {
        _tileIncorrectlyDaubed += value;
      }
      remove
      {
        _tileIncorrectlyDaubed -= value;
      }
    }

    public event BingoTileEvent TileUndaubed
    {
      add
      {
        _tileUndaubed += value;
      }
      remove
      {
        _tileUndaubed -= value;
      }
    }

    public event SpecialBingoTileEvent SpecialTileActivated
    {
      add
      {
        _specialTileActivated += value;
      }
      remove
      {
        _specialTileActivated -= value;
      }
    }

    public event SpecialBingoTileEvent SpecialTileCollected
    {
      add
      {
        _specialTileCollected += value;
      }
      remove
      {
        _specialTileCollected -= value;
      }
    }

    /// <summary>
    /// Created on the first read and returned unchanged on every later read.
    /// </summary>
    public static NullBingoTile Instance
    {
      get
      {
        // Lazy-loading singleton pattern:
        if (_instance == null)
        {
          _instance = new NullBingoTile();
        }
        return _instance;
      }
    }

    public int Index
    {
      get
      {
        return 0;
      }
    }

    public int Number
    {
      get
      {
        return 0;
      }
    }

    public bool IsCorrectlyDaubed
    {
      get
      {
        return false;
      }
    }

    public bool IsDaubed
    {
      get
      {
        return false;
      }
    }

    public bool IsNumberHidden
    {
      get
      {
        return false;
      }
    }

    public bool ShouldShowSpecialTiles
    {
      get
      {
        return false;
      }
    }

    public List<IReward> Rewards
    {
      get
      {
        // A new list is built on each read, so items a caller adds never reach later reads or
        // other holders of the shared instance.
        return new List<IReward>();
      }
    }

    public List<ISpecialBingoTile> SpecialTiles
    {
      get
      {
        return new List<ISpecialBingoTile>();
      }
    }

    /// <summary>
    /// Refuses a forced daub, and ForceDaub below also returns false.
    /// </summary>
    public bool CanForceDaub()
    {
      S8Debug.LogMethod();
      return false;
    }

    public bool CanDaub()
    {
      S8Debug.LogMethod();
      return false;
    }

    /// <summary>
    /// The correctlyDaubed argument is ignored, and the result is false whatever it holds.
    /// </summary>
    public bool Daub(bool correctlyDaubed)
    {
      S8Debug.LogMethod();
      return false;
    }

    public bool ForceDaub()
    {
      S8Debug.LogMethod();
      return false;
    }

    public bool Undaub()
    {
      S8Debug.LogMethod();
      return false;
    }

    /// <summary>
    /// The given special tile is dropped, so SpecialTiles stays empty.
    /// </summary>
    public bool SetSpecialTile(ISpecialBingoTile specialTile)
    {
      S8Debug.LogMethod();
      return false;
    }

    public void HideNumber()
    {
      S8Debug.LogMethod();
    }

    /// <summary>
    /// Only logs, and existing event subscriptions stay in place.
    /// </summary>
    public void Dispose()
    {
      S8Debug.LogMethod();
    }
  }
}
