/*
 * Quest task that tracks collectibles earned in a room. SetupCriteria turns each criterion whose
 * exactTarget parses as an integer into a RoomMatcher. An event sets progress to its
 * NumCollectiblesEarned instead of adding to it. UpdateProgress resyncs from the collectible
 * manager's count for each room.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Game.Collectibles;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class RoomCollectionQuestTask : Belsavel.Quests.QuestTask<CollectibleCollectedEvent>
    {
        public RoomCollectionQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) :
        base(message, quest, AppQuestTaskType.QuestTaskBingoRoomCollection, Belsavel.Quests.SendQTChangeEventMode.SendOnCompletion)
        {

        }

        protected override void SetupCriteria()
        {
            _criteria = new List<Core.IRequirementMatcher>();

            for (int i = 0; i < _taskMessage.criteria.Length; i++)
            {
                QuestCriterionMessage questCriteria = _taskMessage.criteria[i];
                int roomId = 0;
                // Criteria with non-numeric targets are skipped, so Criteria can hold fewer
                // entries than the message.
                if (!Int32.TryParse(questCriteria.exactTarget, out roomId))
                {
                    //this criteria is not of the type for this quest.
                    continue;
                }
                RoomMatcher roomMatcher = new RoomMatcher(roomId);
                _criteria.Add(roomMatcher);
            }
        }

        protected override bool HandleReceivedEvent(CollectibleCollectedEvent collectibleCollectedEvent)
        {
            //if invalid event, return false right away
            if (collectibleCollectedEvent.CollectibleId <= 0)
            {
                return false;
            }
            if (collectibleCollectedEvent.NumCollectiblesEarned < 0)
            {
                return false;
            }
            // Collectible IDs of 0 or below and negative earned counts were rejected; an earned
            // count of 0 is accepted and sets progress to 0.
            SetProgress(collectibleCollectedEvent.NumCollectiblesEarned);
            return true;
        }

        public override bool UpdateProgress()
        {
            for (int i = 0; i < Criteria.Count; i++)
            {
                RoomMatcher roomMatcher = Criteria[i] as RoomMatcher;
                // Every criterion is a RoomMatcher, since SetupCriteria adds nothing else.
                int maxProgress = CollectibleManagerFactory.GetManager().GetNumCollectiblesEarned(roomMatcher.RoomId);
                // The first room whose count differs from progress wins and ends the loop: with
                // rooms reporting 4 and 6 and progress 4, progress becomes 6. No criteria, or no
                // difference, returns false.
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
