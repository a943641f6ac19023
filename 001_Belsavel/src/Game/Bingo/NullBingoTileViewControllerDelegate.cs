/*
 * Do-nothing tile view delegate: each handler receives a tile view and ignores it, so a controller
 * can be given this instead of a null delegate.
 */
using System;

namespace Belsavel.Game.Bingo
{
  public class NullBingoTileViewControllerDelegate : IDisposable, IBingoTileViewControllerDelegate
  {
    private static NullBingoTileViewControllerDelegate _instance;

    public NullBingoTileViewControllerDelegate()
    {
    }

    /// <summary>
    /// Created on the first read and then shared by every caller.
    /// </summary>
    public static NullBingoTileViewControllerDelegate Instance
    {
      get
      {
        // Lazy-loading singleton pattern:
        if (_instance == null)
        {
          _instance = new NullBingoTileViewControllerDelegate();
        }
        return _instance;
      }
    }

    public void HandleTileViewPresented(BingoTileView tileView)
    {
    }

    public void HandleTileViewWillBeDismissed(BingoTileView tileView)
    {
    }

    public void HandleTileViewRefreshed(BingoTileView tileView)
    {
    }

    /// <summary>
    /// Holds no resources, so there is nothing to release.
    /// </summary>
    public void Dispose()
    {
    }
  }
}
