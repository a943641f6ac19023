/*
 * Supplies time left, body and button text and the current notice state, and checks whether a
 * given notice type is active.
 */
using Belsavel.LimitedTimeEvents;

namespace Belsavel.Game.BingoEvents
{
    public interface IMysteryPuzzleEventViewDataSource
    {
        long TimeLeft { get; }
        string BodyTextIncomplete { get; }
        string ButtonText { get; }
        LimitedTimeEventNoticeType CurrentState { get; }
        bool IsNoticeTypeActive(LimitedTimeEventNoticeType noticeType);
    }
}
