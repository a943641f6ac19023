/*
 * Models the special tiles a bingo card can hold. The base class exposes one special tile's data
 * record, builds its rewards once at construction, and offers two virtual hooks that do nothing by
 * default: one for when the tile is activated and one for when it is collected. Each subclass
 * overrides one hook to act on the card context, on the tile itself or on the current game stats.
 * A do-nothing card context is assigned at construction, so hooks that call into the context can
 * run before a real one is set through CardContext.
 */
using System.Collections.Generic;
using Belsavel.Rewards;



namespace Belsavel.Game.Bingo
{


/// <summary>
/// Used to stop exceptions when special tile functions get called.
/// </summary>
public class NullSpecialTileCardContext : ISpecialTileCardContext
{
    public NullSpecialTileCardContext() { }
    public static NullSpecialTileCardContext Instance
    {
        get { return BingoNullInstanceHelper<NullSpecialTileCardContext>.Instance; }
    }

    /// <summary>
    /// Always reports card index 0, because no real card sits behind this context.
    /// </summary>
    public int CardIndex 
    { 
        get
        { 
            Belsavel.Core.S8Debug.LogMethod(); 
            return 0; 
        } 
    }
        
    /// <summary>
    /// Each member only calls S8Debug.LogMethod; no tile or card state changes.
    /// </summary>
    public void DaubAllTiles()
    { 
        Belsavel.Core.S8Debug.LogMethod(); 
    }

    public void InstantBingo()
    { 
        Belsavel.Core.S8Debug.LogMethod(); 
    }

    public void SetSpecialTilesAroundTile(IBingoTileData tile, SpecialTileType specialTileType, int count)
    { 
        Belsavel.Core.S8Debug.LogMethod(); 
    }
}




public class SpecialBingoTile : ISpecialBingoTile, ISpecialBingoTileData
{
    protected ISpecialTileData _specialTileData;

    public SpecialBingoTile(ISpecialTileData specialTileData)
    {
        // The placeholder context means Bomb and InstantBingo collection calls do nothing instead
        // of failing when no card has assigned CardContext yet.
        CardContext = NullSpecialTileCardContext.Instance;
        _specialTileData = specialTileData;
        // SetupRewards reads _specialTileData, so the data field must be set before this call.
        SetupRewards();
    }

    public int SpecialTileId
    {
        get { return _specialTileData.SpecialTileId; }
    }

    public string TilePrefabName
    {
        get { return _specialTileData.TilePrefabName; }
    }

    /// <summary>
    /// The activated and collected prefab names come from the data's AddPrefabName and
    /// ClaimPrefabName fields.
    /// </summary>
    public string ActivatedPrefabName
    {
        get { return _specialTileData.AddPrefabName; }
    }

    public string CollectedPrefabName
    {
        get { return _specialTileData.ClaimPrefabName; }
    }

    public bool HidesTileNumber
    {
        get { return _specialTileData.HidesNumber; }
    }

    public List<IReward> Rewards { get; private set; }

    /// <summary>
    /// Builds one CurrencyReward per currency amount in the tile data. For example, two amounts
    /// give two rewards. An empty amount list leaves Rewards empty rather than null.
    /// </summary>
    private void SetupRewards()
    {
        Rewards = new List<IReward>();

        foreach (var currencyAmount in _specialTileData.CurrencyReward.CurrencyAmounts)
        {
            IReward reward = new CurrencyReward(currencyAmount);
            Rewards.Add(reward);
        }
    }


    #region ISpecialBingoTileData methods

    public ISpecialTileCardContext CardContext { get; set; }


    public virtual void HandleSpecialTileActivated(IBingoTile tile)
    {
    }


    public virtual void HandleSpecialTileCollected(IBingoTile tile)
    {
    }


    #endregion
}



public class SpecialBingoTileBomb : SpecialBingoTile
{
    public SpecialBingoTileBomb(ISpecialTileData specialTileData) : base(specialTileData)
    {
    }


    public override void HandleSpecialTileCollected(IBingoTile tile)
    {
        // Asks the card to turn EffectAmount tiles around the collected tile into FreeDaub special
        // tiles. Those tiles then daub themselves when activated.
        CardContext.SetSpecialTilesAroundTile(tile, SpecialTileType.FreeDaub, _specialTileData.EffectAmount);
    }
}



public class SpecialBingoTileChest : SpecialBingoTile
{
    public SpecialBingoTileChest(ISpecialTileData specialTileData) : base(specialTileData)
    {
    }


    public override void HandleSpecialTileCollected(IBingoTile tile)
    {
        var gameStats = BingoGameStats.CurrentInstance;
        // Counts collected chests on the shared BingoGameStats.CurrentInstance rather than on the
        // tile or the card.
        gameStats.ChestCount++;
    }
}



public class SpecialBingoTileFreeDaub : SpecialBingoTile
{
    public SpecialBingoTileFreeDaub(ISpecialTileData specialTileData) : base(specialTileData)
    {
    }


    public override void HandleSpecialTileActivated(IBingoTile tile)
    {
        // Daubs the tile as soon as the special tile is activated, without waiting for a player
        // click.
        tile.ForceDaub();
    }
}



public class SpecialBingoTileInstantBingo : SpecialBingoTile
{
    public SpecialBingoTileInstantBingo(ISpecialTileData specialTileData) : base(specialTileData)
    {
    }


    public override void HandleSpecialTileCollected(IBingoTile tile)
    {
        // Collecting this tile hands the win to the card context, which decides what an instant
        // bingo does.
        CardContext.InstantBingo();
    }
}

} // end of namespace
