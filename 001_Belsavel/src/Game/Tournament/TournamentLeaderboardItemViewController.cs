/*
 * Backs one row of the tournament leaderboard inside a scrollable collection. It acts as the row
 * view's data source by reading the UserTournamentLeaderboardData at its Index each time a value
 * is requested. The collection sets Index and ParentContainer, then calls Present, which loads the
 * prefab for the row type. Refresh re-pushes data to a loaded view. Dismiss cancels a pending
 * load, returns the view to the prefab pool and clears the cached prefab name, so that a later
 * Present resolves the row type again.
 */
using System;
using Belsavel.Core;
using Belsavel.UI;
using UnityEngine;

namespace Belsavel.Game.Tournament
{
  public class TournamentLeaderboardItemViewController : ITournamentLeaderboardItemViewDataSource, IScrollableViewControllerCollectionElement
  {
    public enum RowType
    {
      UserRow,
      LargeRow,
      MiniRow,
    }

    private const string kUserPrefabName = "LeaderboardUserRow";
    private const string kLargePrefabName = "LeaderboardOthersRow";
    private const string kMiniPrefabName = "LeaderboardMiniRow";

    /// <summary>
    /// User and large rows share the 90-high size, and mini rows use the 60-high size.
    /// </summary>
    private static LayoutElementConfig kLargeViewSize = new LayoutElementConfig() { minWidth = 870, minHeight = 90, };
    private static LayoutElementConfig kSmallViewSize = new LayoutElementConfig() { minWidth = 870, minHeight = 60 };

    private ITournamentLeaderboardItemViewControllerDataSource _dataSource;
    private TournamentLeaderboardItemView _view;
    private IPrefabLoadRequest _loadRequest;
    private string _prefabName;

    public TournamentLeaderboardItemViewController(ITournamentLeaderboardItemViewControllerDataSource dataSource)
    {
      _dataSource = dataSource;
    }

    // ITournamentLeaderboardItemViewDataSource

    int ITournamentLeaderboardItemViewDataSource.UserRank
    {
      get
      {
        return LeaderboardData.Rank;
      }
    }

    string ITournamentLeaderboardItemViewDataSource.UserRankText
    {
      get
      {
        int rank = LeaderboardData.Rank;
        // A rank of 0 or below shows the no-rank string. Otherwise "n0" adds group separators with
        // no decimals, for example 12345 becomes "12,345" under an English culture.
        return rank <= 0 ? AppSharedStrings.TournamentNoRankLabel : rank.ToString("n0");
      }
    }
    
    string ITournamentLeaderboardItemViewDataSource.FbUserId
    {
      get
      {
        return LeaderboardData.FbUserId;
      }
    }

    string ITournamentLeaderboardItemViewDataSource.UserName
    {
      get
      {
        return LeaderboardData.DisplayName;
      }
    }

    string ITournamentLeaderboardItemViewDataSource.CardsPlayed
    {
      get
      {
        return LeaderboardData.CardsPlayed.ToString("n0");
      }
    }
    
    string ITournamentLeaderboardItemViewDataSource.NotInTournamentText
    {
      get
      {
        // The data source decides whether the current or the previous tournament is on screen, and
        // the wording follows.
        return _dataSource.GetIsCurrentTournamentDisplayed() ? AppSharedStrings.TournamentLeaderboardNotInCurrentTournament : AppSharedStrings.TournamentLeaderboardNotInPreviousTournament;
      }
    }
    
    int ITournamentLeaderboardItemViewDataSource.CompletedRounds
    {
      get
      {
        return LeaderboardData.RoundsPlayed;
      }
    }

    bool ITournamentLeaderboardItemViewDataSource.IsUser
    {
      get
      {
        return _dataSource.GetIsUser(Index);
      }
    }

    bool ITournamentLeaderboardItemViewDataSource.IsInTournament
    {
      get
      {
        return _dataSource.GetIsInTournament(Index);
      }
    }

    string ITournamentLeaderboardItemViewDataSource.UserScore
    {
      get
      {
        return LeaderboardData.TotalScore.ToString("n0");
      }
    }

    string ITournamentLeaderboardItemViewDataSource.UserLevel
    {
      get
      {
        return string.Format(AppSharedStrings.GeneralLevelShortFormat, LeaderboardData.UserLevel.ToString());
      }
    }

    string ITournamentLeaderboardItemViewDataSource.GetRoundScore(int roundIndex)
    {
      var roundScore = LeaderboardData.GetRoundScore(roundIndex);
      // A round with no score yields an empty string rather than a number.
      return roundScore == null ? String.Empty : roundScore.Value.ToString("n0");
    }

    // IViewControllerCollectionElement

    void IViewControllerCollectionElement.Present()
    {
      // _loadRequest is cleared only in Dismiss, so any Present after the first is skipped until
      // the row is dismissed, whether or not the load has finished.
      if (_loadRequest != null)
      {
        // Already in the process of loading the view, skip creation.
        return;
      }
      ShowView();
    }

    void IViewControllerCollectionElement.Refresh()
    {
      if (_view != null)
      {
        _view.Refresh();
      }
    }

    void IViewControllerCollectionElement.Dismiss()
    {
      if (_loadRequest != null)
      {
        _loadRequest.Cancel();
        _loadRequest = null;
      }

      if (_view != null)
      {
        // PrefabName must still hold the cached name here so the object returns to the matching
        // pool. It is cleared only afterwards.
        PrefabLoader.DestroyObject(_view.gameObject, PrefabName, _view.ObjectPoolLimit);
        _view = null;
      }

      // Clearing the name makes the next PrefabName read ask GetRowType again for the then-current
      // Index.
      _prefabName = null;
    }
    
    public static LayoutElementConfig GetViewLayoutConfig(RowType rowType)
    {
      switch (rowType)
      {
        case RowType.UserRow:
        case RowType.LargeRow:
          return kLargeViewSize;
        case RowType.MiniRow:
          return kSmallViewSize;
        default:
          // Row types outside the three cases get no layout config.
          return null;
      }
    }

    // Properties

    public int Index { get; set; }
    public Transform ParentContainer { get; set; }

    private UserTournamentLeaderboardData LeaderboardData
    {
      get
      {
        return _dataSource.GetUserLeaderboardData(Index);
      }
    }

    private string PrefabName
    {
      get
      {
        // The name is resolved once per presentation. A row type outside the three cases leaves it
        // null, and it will be looked up again on the next read.
        if (_prefabName != null)
        {
          return _prefabName;
        }
        switch (_dataSource.GetRowType(Index))
        {
          case RowType.UserRow:
            _prefabName = kUserPrefabName;
            break;
          case RowType.LargeRow:
            _prefabName = kLargePrefabName;
            break;
          case RowType.MiniRow:
            _prefabName = kMiniPrefabName;
            break;
        }
        return _prefabName;
      }
    }

    // Primitives

    private void ShowView()
    {
      // ParentContainer and Index must be set before Present, because both the parent object and
      // the prefab name are read here.
      _loadRequest = PrefabLoader.InstantiateOnObject(ParentContainer.gameObject, PrefabName, view =>
      {
        _view = view.GetComponent<TournamentLeaderboardItemView>();
        _view.Configure(this);
      });
    }
  }
}
