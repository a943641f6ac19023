/*
 * Gives a tile view read-only answers built from one tile's data and its card controller. These
 * include the number text, daub state and special tiles, which daub image and particles to use,
 * and whether to flash a hint. It also adds an adjacency check to card controllers.
 */
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Core.AppConstants;
using Belsavel.Game;


namespace Belsavel.Game.Bingo
{

public class BingoTileViewData : IBingoTileViewDataSource
{
    private const string kDaubImage = "bingo_daub";
    private const string kSpecialDaubImage = "bingo_center_daub";
    private IBingoTileData _tileData;
    private IBingoCardController _cardController;


    public BingoTileViewData(IBingoTileData tileData, IBingoCardController cardController)
    {
        _tileData = tileData;
        _cardController = cardController;
    }

    #region IBingoTileViewDataSource property accessors

    public int TileIndex
    {
        get { return _tileData.Index; }
    }


    public string NumberText
    {
        get { return _tileData.Number.ToString(); }
    }


    public bool IsNumberVisible
    {
        get { return !_tileData.IsNumberHidden; }
    }


    public bool IsDaubed
    {
        get { return _tileData.IsDaubed; }
    }


    public List<ISpecialBingoTile> SpecialTiles
    {
        get { return _tileData.SpecialTiles; }
    }


    public bool ShouldShowSpecialTiles
    {
        get { return _tileData.ShouldShowSpecialTiles; }
    }


    /// <summary>
    /// A tile holding any special tile whose id equals the Tourney type gets the center daub image.
    /// Every other tile, including one with no special tiles, gets the plain daub image.
    /// </summary>
    public string DaubImage
    {
        get
        {
            foreach (var specialTile in SpecialTiles)
            {
                if (specialTile.SpecialTileId == (int)SpecialTileType.Tourney)
                {
                    return kSpecialDaubImage;
                }
            }

            return kDaubImage;
        }
    }


    public string ValidDaubParticleName
    {
        get
        {
            var gameStats = BingoGameStats.CurrentInstance;
            // After the extra-balls offer has been shown at least once this game, valid daubs use
            // the game type's extra particle instead of the normal one.
            if (gameStats.ExtraBallsUpsellShowCount > 0)
            {
                return _cardController.GameType.ExtraValidDaubParticleName;
            }
            else
            {
                return _cardController.GameType.ValidDaubParticleName;
            }
        }
    }


    public string InvalidDaubParticleName { get { return _cardController.GameType.InvalidDaubParticleName; } }


    public string UndaubParticleName { get { return _cardController.GameType.UndaubParticleName; } }


    public string InvalidDaubPreventedParticleName { get { return _cardController.GameType.InvalidDaubPreventedParticleName; } }


    #endregion


    public bool ShouldShowHints
    {
        get
        {
            // Don't show hints for the first few cards since we want the player to learn how to play the game and buildup confidence first.
            var userInfo = GameContextModel<AppUserInfoMessage, AppUserInfo>.Instance;
            // Hints stay off when the user disabled flashing tiles, and also while CardCount is
            // below 3. For example, a CardCount of 2 returns false whatever was called.
            if (!userInfo.ShowFlashingTiles || BingoGameStats.CurrentInstance.CardCount < 3)
            {
                return false;
            }

            var shouldShow = _cardController.IsNumberCalled(_tileData.Number);
            // The tile's number must have been called, and the tile must be undaubed or daubed
            // incorrectly. A correctly daubed called tile shows no hint.
            return shouldShow && (!_tileData.IsDaubed || !_tileData.IsCorrectlyDaubed);
        }
    }
}


public static class IBingoCardControllerExtensions
{
    /// <summary>
    /// Scans the card's adjacent-tile list for the first index and returns true as soon as any
    /// entry has the second index. Otherwise, including when the list is empty, it returns false.
    /// </summary>
    public static bool IsAdjacentTile(this IBingoCardController cardController, int firstIndex, int secondIndex)
    {
        var adjacentTileDataList = cardController.GetAdjacentTiles(firstIndex);

        foreach (var adjacentTileData in adjacentTileDataList)
        {
            if (adjacentTileData.Index == secondIndex)
            {
                return true;
            }
        }

        return false;
    }
}

} // end namespace
