/*
 * Controller for one row in a scrollable leaderboard collection. It reads its entry from the
 * owning data source by Index on every access and turns it into display strings for the row view.
 * It also loads the row prefab when the collection presents it and releases it on dismiss. The
 * prefab name is chosen from the row type on first use and cached until Dismiss, so a reused
 * controller picks the prefab for its new Index.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;

    using Belsavel.Core;
    using Belsavel.UI;
    using AppStringsModel = Belsavel.Core.GameContextModel<Belsavel.Core.GameContext.AppStringsMessage, Belsavel.Core.AppStrings>;

    public class FlashTournamentLeaderboardItemViewController :
        IFlashTournamentLeaderboardItemViewDataSource,
        IFlashTournamentLeaderboardItemViewDelegate,
        IScrollableViewControllerCollectionElement,
        IViewControllerCollectionElement
    {
        // constants
        public static LayoutElementConfig kLayoutElementConfig =
            new LayoutElementConfig
            {
                minWidth = 440f,
                minHeight = 90f
            };

        public const string kUserPrefabName = "FlashTournamentLeaderboardUserRow";
        public const string kTeamAPrefabName = "FlashTournamentLeaderboardTeamARow";
        public const string kTeamBPrefabName = "FlashTournamentLeaderboardTeamBRow";

        /// <summary>
        /// Chosen per index by the owning data source; each value maps to one of the three prefab
        /// names above.
        /// </summary>
        public enum RowType
        {
            UserRow,
            TeamA,
            TeamB,
        }

        // member variables
        private IFlashTournamentLeaderboardItemViewControllerDataSource _dataSource;
        private FlashTournamentLeaderboardItemView _view;
        private IPrefabLoadRequest _loadRequest;
        /// <summary>
        /// Cache for PrefabName; cleared in Dismiss.
        /// </summary>
        private String _prefabName;


        public FlashTournamentLeaderboardItemViewController(IFlashTournamentLeaderboardItemViewControllerDataSource dataSource)
        {
            _dataSource = dataSource;
        }


        // data source delegate
        String IFlashTournamentLeaderboardItemViewDataSource.GetRoundScore(int roundIndex)
        {
            // Rounds without a score show as an empty string. Scores use "n0", which adds group
            // separators and no decimals, so 12345 becomes "12,345" in an English culture.
            int? roundScore = LeaderboardData.GetRoundScore(roundIndex);
            return roundScore.HasValue ? roundScore.Value.ToString("n0") : String.Empty;
        }

        String IFlashTournamentLeaderboardItemViewDataSource.UserName
        {
            get
            {
                return LeaderboardData.UserName;
            }
        }

        String IFlashTournamentLeaderboardItemViewDataSource.UserRankText
        {
            get
            {
                return StringUtils.GetOrdinalNumber(LeaderboardData.Rank);
            }
        }

        String IFlashTournamentLeaderboardItemViewDataSource.FbUserId
        {
            get
            {
                return LeaderboardData.FbUserId;
            }
        }

        String IFlashTournamentLeaderboardItemViewDataSource.UserScore
        {
            get
            {
                return LeaderboardData.Score.ToString("n0");
            }
        }

        String IFlashTournamentLeaderboardItemViewDataSource.UserLevel
        {
            get
            {
                // The level number is inserted into a localized format string rather than shown on
                // its own.
                return AppStringsModel.Instance.StringForKey("FLASH_TOURNAMENT_LEADERBOARD:ITEM_VIEW:LEVEL_LABEL", LeaderboardData.UserLevel.ToString());
            }
        }

        Int32 IFlashTournamentLeaderboardItemViewDataSource.CompletedRounds
        {
            get
            {
                // Counts only the rounds that have a recorded score.
                return LeaderboardData.RoundScores.Count;
            }
        }

        // view delegate

        void IFlashTournamentLeaderboardItemViewDelegate.HandlePrizeButtonPressed()
        {
            // Opens the rank rewards view for this row's rank, read from the leaderboard entry at
            // the moment of the press.
            FlashTournamentRankRewardsViewController.Present(new FlashTournamentRankRewardsViewController(UserRank),
                ViewPresentation.Immediate);
        }

        // view controller protocol

        void IViewControllerCollectionElement.Present()
        {
            // _loadRequest is not cleared when loading completes, so every Present after the first
            // returns here until Dismiss resets it.
            if(_loadRequest != null) {
                return;
            }

            ShowView();
        }

        void IViewControllerCollectionElement.Dismiss()
        {
            if(_loadRequest != null) {
                _loadRequest.Cancel();
                _loadRequest = null;
            }

            if(_view != null) {
                // PrefabName still holds the cached name at this point, so the object is released
                // under the name it was loaded with; the cache is cleared only afterwards.
                PrefabLoader.DestroyObject(_view.gameObject, PrefabName, _view.ObjectPoolLimit);
                _view = null;
            }

            _prefabName = null;
        }

        void IViewControllerCollectionElement.Refresh()
        {
            if(_view != null) {
                _view.Refresh();
            }
        }

        //
        // public properties
        //
        public int Index
        {
            // Selects which entry and row type this controller reads. Every data-source property
            // goes through it, so changing it changes what the next Refresh shows.
            get;
            set;
        }

        /// <summary>
        /// Must be set before Present, because ShowView dereferences it without a check.
        /// </summary>
        public Transform ParentContainer
        {
            get;
            set;
        }

        public int UserRank
        {
            get
            {
                return LeaderboardData.Rank;
            }
        }

        //
        // private properties
        //
        private IUserFlashTournamentLeaderboardData LeaderboardData
        {
            get
            {
                return _dataSource.GetLeaderboardData(Index);
            }
        }

        private String PrefabName
        {
            get
            {
                // If the row type matches none of the cases, the name stays null and is computed
                // again on the next access.
                if(_prefabName == null)
                {
                    RowType rowType = _dataSource.GetRowType(Index);
                    switch(rowType)
                    {
                        case RowType.UserRow:
                            _prefabName = kUserPrefabName;
                            break;
                        case RowType.TeamA:
                            _prefabName = kTeamAPrefabName;
                            break;
                        case RowType.TeamB:
                            _prefabName = kTeamBPrefabName;
                            break;
                    }
                 }

                return _prefabName;
            }
        }

        //
        // private methods
        //
        private void ShowView()
        {
            // The row is configured only inside the load callback; until it runs, _view is null
            // and Refresh does nothing.
            _loadRequest = PrefabLoader.InstantiateOnObject(ParentContainer.gameObject, PrefabName, delegate (GameObject view)
            {
                _view = view.GetComponent<FlashTournamentLeaderboardItemView>();
                _view.Configure(new FlashTournamentLeaderboardItemViewConfig()
                {
                    dataSource = this,
                    viewDelegate = this,
                });
            });
        }
    }
}
