/*
 * Quest task that counts wins with given win patterns. SetupCriteria makes a WinPatternIdMatcher
 * for each criterion whose exactTarget is an integer, and the task declares OR as its criterion
 * type. Events are not counted directly: a valid event triggers UpdateProgress, which rebuilds
 * progress from the achievements model.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Events;

namespace Belsavel.Game.Quests
{
    public class WinPatternQuestTask : Belsavel.Quests.QuestTask<WinPatternGainedEvent>
    {
        public WinPatternQuestTask(QuestTaskMessage msg, Belsavel.Quests.IQuest quest) : 
        base(msg, quest, AppQuestTaskType.QuestTaskBingoHaveWinPatternNumTimes, Belsavel.Quests.SendQTChangeEventMode.SendOnCompletion)
        {
        }

        protected override Belsavel.Quests.QuestTaskBase<WinPatternGainedEvent>.QuestTaskCriterionType CriterionType { get { return Belsavel.Quests.QuestTaskBase<WinPatternGainedEvent>.QuestTaskCriterionType.OR; } }
        protected override void SetupCriteria()
        {
            _criteria = new List<Core.IRequirementMatcher>();

            for(int i = 0; i < _taskMessage.criteria.Length; i++)
            {
                QuestCriterionMessage questCriteria = _taskMessage.criteria[i];
                int targetId = 0;
                if(!Int32.TryParse(questCriteria.exactTarget, out targetId))
                {
                    //this criteria is not of the type for this quest.
                    continue;
                }
                WinPatternIdMatcher winPatternMatcher = new WinPatternIdMatcher(targetId);
                _criteria.Add(winPatternMatcher);   
            }
        }
        
        protected override bool HandleReceivedEvent(WinPatternGainedEvent evt)
        {
            //if invalid event, return false right away
            if (evt.Count < 0)
            {
                return false;
            }
            
            // Only the sign of the event's count is checked; progress comes from the model, so the
            // result is true only when the recomputed total changed.
            return UpdateProgress();
        }
        
        public override bool UpdateProgress()
        {
            double currProgressforWinPatCount = 0;
            
            for(int i = 0; i < Criteria.Count; i++)
            {
                IWinPatternIdMatchable winPatternMatcher = Criteria[i] as IWinPatternIdMatchable;
                if(winPatternMatcher != null)
                {
                    // Counts are summed across patterns: patterns with counts 2 and 3 give
                    // progress 5.
                    currProgressforWinPatCount += Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.GetWinPatternCountById(winPatternMatcher.WinPatternId);   
                }
            }
            
            // Taken before SetProgress, which would otherwise make the two values equal.
            bool changedProgress = GetProgress() != currProgressforWinPatCount;
            SetProgress(currProgressforWinPatCount);
            return changedProgress;
        }
    }
}
