using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Rewards;

namespace Belsavel.Game.Bingo
{
  /// <summary>
  /// State of one bingo tile: daub status, attached special tiles and collected rewards, with
  /// events raised as these change.
  /// </summary>
  public class BingoTile: IDisposable, IBingoTile, IBingoTileData
  {
    // Static constants

    private const string kFeatureName = "BingoTile";

    /// @name Delegates

    private BingoTileEvent _tileCorrectlyDaubed = (IBingoTileData a) =>
    {
      return;
    };

    private BingoTileEvent _tileIncorrectlyDaubed = (IBingoTileData a) =>
    {
      return;
    };

    private BingoTileEvent _tileUndaubed = (IBingoTileData a) =>
    {
      return;
    };

    private SpecialBingoTileEvent _specialTileActivated = (IBingoTileData a, ISpecialBingoTile b) =>
    {
      return;
    };

    private SpecialBingoTileEvent _specialTileCollected = (IBingoTileData a, ISpecialBingoTile b) =>
    {
      return;
    };

    // IBingoTile

    /// Notify the card that this tile has been correctly daubed.
    /// @note This happens when a Player manually daubs this tile
    public event BingoTileEvent TileCorrectlyDaubed
    {
      add {
        _tileCorrectlyDaubed += value;
      }
      remove {
        _tileCorrectlyDaubed -= value;
      }
    }

    /// Notify the card that this tile has been incorrectly daubed.
    /// @note This happens when a Player manually daubs this tile
    public event BingoTileEvent TileIncorrectlyDaubed
    {
      add {

        _tileIncorrectlyDaubed += value;
      }
      remove {

        _tileIncorrectlyDaubed -= value;
      }
    }

    /// Notify the card that this tile as been undaubed.
    /// @note This happens when the tile that was incorrectly daubed gets daubed.  The Card lays down the foundation of validly daubed
    /// on all of the correct numbers prior to the number hit in the hunt.
    public event BingoTileEvent TileUndaubed
    {
      add {

        _tileUndaubed += value;
      }
      remove {

        _tileUndaubed -= value;
      }
    }

    /// Notify the card that a special tile has been activated. Due to the current setup,
    /// SpecialTileActivated is always received before TileCorrectlyDaubed/TileIncorrectlyDaubed
    public event SpecialBingoTileEvent SpecialTileActivated
    {
      add {

        _specialTileActivated += value;
      }
      remove {

        _specialTileActivated -= value;
      }
    }

    public event SpecialBingoTileEvent SpecialTileCollected
    {
      add {

        _specialTileCollected += value;
      }
      remove {

        _specialTileCollected -= value;
      }
    }

    public int Index { get; private set; }

    //! Number associated with this tile.
    public int Number { get; private set; }

    public bool IsCorrectlyDaubed { get; private set; }
    public bool IsDaubed { get; private set; }

    public bool ShouldShowSpecialTiles
    {
      // Once correctly daubed, its special tiles have been collected and are no longer shown.
      get { return !IsCorrectlyDaubed; }
    }

    public bool IsNumberHidden
    {
      get
      {
        for (int i = 0; i < SpecialTiles.Count; i++) {
          if (SpecialTiles[i].HidesTileNumber) {
            return true;
          }
        }

        return false;
      }
    }

    // Container of all rewards collected from this tile.
    private List<IReward> _collectedRewards = new List<IReward>();
    public List<IReward> Rewards {
      get { return _collectedRewards; }
    }

    public List<ISpecialBingoTile> SpecialTiles { get; private set; }

    // Constructor

    public BingoTile(int index, int number)
    {
      Index = index;
      Number = number;
      SpecialTiles = new List<ISpecialBingoTile>();
    }

    public void Dispose()
    {
    }

    /**
    * Whether this tile can still be daubed.
    *
    * @returns true if this tile has not been daubed yet.
    */
    public bool CanDaub()
    {
      if (IsDaubed) {
        return false;
      }
      else {
        return true;
      }
    }

    public bool Daub(bool correctlyDaubed)
    {
      if (!CanDaub()) {
        return false;
      }

      DaubInternal(correctlyDaubed);
      return true;
    }

    /// <summary>
    /// An incorrectly daubed tile can still be force-daubed, which turns it into a correct daub.
    /// </summary>
    public bool CanForceDaub()
    {
      if (IsCorrectlyDaubed) {
        return false;
      }
      else {
        return true;
      }
    }

    public bool ForceDaub()
    {
      if (!CanForceDaub()) {
        return false;
      }

      DaubInternal(true);
      return true;
    }

    private void DaubInternal(bool correctlyDaubed)
    {
      // State is set before rewards and events, so listeners see the tile already daubed.
      IsDaubed = true;
      IsCorrectlyDaubed = correctlyDaubed;
      CollectTileRewards(correctlyDaubed);
      NotifyTileDaubed(correctlyDaubed);
    }

    private void NotifyTileDaubed(bool correctlyDaubed)
    {
      if (!correctlyDaubed)
      {
        _tileIncorrectlyDaubed(this);
        return;
      }

      _tileCorrectlyDaubed(this);
    }


    // Sets rewards to give out (points + power up)
    private void CollectTileRewards(bool correctlyDaubed)
    {
      // Only correct daubs collect special tiles and rewards.
      if (!correctlyDaubed) {
        return;
      }

      for (int i = 0; i < SpecialTiles.Count; i++) {
        SpecialTiles[i].HandleSpecialTileCollected(this);
        _collectedRewards.AddRangeIfNotNull(SpecialTiles[i].Rewards);
        _specialTileCollected(this, SpecialTiles[i]);
      }
    }

    public bool Undaub()
    {
      if (!IsDaubed) {
        return false;
      }
      // Only incorrect daubs can be undone; a correct daub is permanent.
      if (IsCorrectlyDaubed) {
        return false;
      }

      IsDaubed = false;
      IsCorrectlyDaubed = false;
      _tileUndaubed(this);
      return true;
    }

    public bool SetSpecialTile(ISpecialBingoTile specialTile)
    {
      // Duplicates are not checked; adding the same special tile twice lists it twice.
      SpecialTiles.Add(specialTile);
      // Listeners hear of the activation before the special tile acts on it, so a free daub's
      // collection follows the activation.
      _specialTileActivated(this, specialTile);
      specialTile.HandleSpecialTileActivated(this);
      return true;
    }
  }

  public class BingoTileFactory: IBingoTileFactory
  {
    public BingoTileFactory()
    {
    }

    public IBingoTile MakeBingoTile(int cardIndex, int tileIndex, int number)
    {
      // The card index is ignored by this default factory.
      return new BingoTile(tileIndex, number);
    }
  }

  public class BingoTileFactoryLocator
  {
    static private IBingoTileFactory _factory;

    /// <summary>
    /// A default factory always exists; it can be swapped out through SetBingoTileFactory.
    /// </summary>
    static BingoTileFactoryLocator()
    {
      SetBingoTileFactory(new BingoTileFactory());
    }

    static public void SetBingoTileFactory(IBingoTileFactory factory)
    {
      _factory = factory;
    }

    static public IBingoTileFactory GetBingoTileFactory()
    {
      return _factory;
    }
  }
}
