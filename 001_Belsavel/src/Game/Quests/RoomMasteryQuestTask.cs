/*
 * Quest task that tracks mastery gained in a room. Criteria are RoomMatchers built from numeric
 * exactTarget values, and an event counts only if it matches all of them. Progress is set to the
 * event's previous mastery plus the mastery gained. UpdateProgress resyncs from the room mastery
 * manager's total progress.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;
using Belsavel.Game.RoomMastery;

namespace Belsavel.Game.Quests
{
    public class RoomMasteryQuestTask : Belsavel.Quests.QuestTask<RoomMasteryGainedEvent>
    {
        public RoomMasteryQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) :
        base(message, quest, AppQuestTaskType.QuestTaskBingoRoomMastery, Belsavel.Quests.SendQTChangeEventMode.SendOnCompletion)
        {

        }

        protected override void SetupCriteria()
        {
            _criteria = new List<Core.IRequirementMatcher>();

            for (int i = 0; i < _taskMessage.criteria.Length; i++)
            {
                QuestCriterionMessage questCriteria = _taskMessage.criteria[i];
                int roomId = 0;
                if (!Int32.TryParse(questCriteria.exactTarget, out roomId))
                {
                    //this criteria is not of the type for this quest.
                    continue;
                }
                RoomMatcher roomMatcher = new RoomMatcher(roomId);
                _criteria.Add(roomMatcher);
            }
        }

        protected override bool HandleReceivedEvent(RoomMasteryGainedEvent roomMasteryGainedEvent)
        {
            // Every criterion must match, so one miss rejects the event; with no criteria the loop
            // lets every event through.
            for (int i = 0; i < Criteria.Count; i++)
            {
                Core.IRequirementMatcher requirement = Criteria[i];
                // RoomMatcher.Matches needs the event to implement IRoomIdMatchable with a room ID
                // equal to the criterion's.
                if (!requirement.Matches(roomMasteryGainedEvent))
                {
                    return false;
                }
            }

            //if invalid event, return false right away
            if (roomMasteryGainedEvent.MasteryGained <= 0)
            {
                return false;
            }
            // Absolute, not additive: previous 40 and gained 15 set progress to 55, however many
            // events came before.
            SetProgress(roomMasteryGainedEvent.PreviousMastery + roomMasteryGainedEvent.MasteryGained);
            return true;
        }

        public override bool UpdateProgress()
        {
            for (int i = 0; i < Criteria.Count; i++)
            {
                RoomMatcher roomMatcher = Criteria[i] as RoomMatcher;
                int maxProgress = RoomMasteryManagerFactory.GetRoomMasteryManager().GetTotalProgress(roomMatcher.RoomId);
                // As in the collection task, the first room that differs sets progress and ends
                // the loop.
                if (maxProgress != (int)GetProgress())
                {
                    SetProgress(maxProgress);
                    return true;
                }
            }
            return false;
        }
    }
}
