/*
 * Contracts for the tournament hub controller. The data source gives the tournament and room
 * identity, whether to animate, the play action, room and user data, and per-round user data. The
 * delegate presents the header, grand prize and prize info, the summary, rewards and the score
 * bar, returning handles for the header and score bar.
 */
namespace Belsavel.Game.Tournament
{
    using System;
    using System.Collections.Generic;
    using Belsavel.UI;
    using UnityEngine;

    public interface ITournamentHubViewControllerDataSource
    {
        TournamentId TournamentId { get; }
        int RoomdId { get; }
        string RoomName { get; }
        bool IsHubViewAnimated { get; }
        Action PlayTournament { get; }
        ITournamentRoomData TournamentRoomData { get; }
        IUserTournamentRoomData UserTournamentRoomData { get; }
        List<TournamentRoundUserData> RoundUserDataList { get; }
    }

    public interface ITournamentHubViewControllerDelegate
    {
        IDisposable PresentHeader(ViewManager viewManager);
        void PresentGrandPrizeInfo();
        void PresentPrizeInfo();
        void PresentSummaryDialog(Action replayTournamentAction);
        void PresentRewards();
        ITournamentHubScoreBar PresentScoreBar(ViewManager viewManager);
    }
}
