/*
 * Quest task that counts power-up uses by type and level. SetupCriteria builds one PowerUpMatcher
 * per criterion from its exactTarget ID and its level, and the task declares OR as its criterion
 * type. Events add their count to progress. UpdateProgress replaces progress with the sum, over
 * every matcher, of the achievements model's GetBoostsUsedByType for that ID and level.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class PowerUpUseByTypeLevelQuestTask : Belsavel.Quests.QuestTask<PowerUpUseByTypeEvent>
    {
        public PowerUpUseByTypeLevelQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) : 
        base(message, quest, AppQuestTaskType.QuestTaskBingoPowerUpUseByTypeLevel, Belsavel.Quests.SendQTChangeEventMode.AlwaysSend)
        {

        }
        
        protected override Belsavel.Quests.QuestTaskBase<PowerUpUseByTypeEvent>.QuestTaskCriterionType CriterionType { get { return Belsavel.Quests.QuestTaskBase<PowerUpUseByTypeEvent>.QuestTaskCriterionType.OR; } }
        
        protected override void SetupCriteria()
        {
            _criteria = new List<Core.IRequirementMatcher>();

            for(int i = 0; i < _taskMessage.criteria.Length; i++)
            {
                        QuestCriterionMessage questCriteria = _taskMessage.criteria[i];
                        int powerUpId = 0;
                        // TryParse sets powerUpId to 0 when exactTarget is not a number, so such a
                        // criterion still yields a matcher, with ID 0.
                        Int32.TryParse(questCriteria.exactTarget, out powerUpId);// If we cannot parse then we are going to handle it and hand back a zero

                        // A level of 0 makes this matcher accept any level (see
                        // PowerUpMatcher.Matches).
                        PowerUpMatcher powerUpMatcher = new PowerUpMatcher(powerUpId, questCriteria.level);
                        _criteria.Add(powerUpMatcher);		
            }	
        }
        
        protected override bool HandleReceivedEvent(PowerUpUseByTypeEvent powerUpUseByTypeLevelEvent)
        {
            //if invalid event, return false right away
            if (powerUpUseByTypeLevelEvent.Count <= 0)
            {
                return false;
            }

            // Progress grows between resyncs; the next UpdateProgress overwrites it with the
            // model's total.
            AddToProgress(powerUpUseByTypeLevelEvent.Count);
            return true;
        }
        
        public override bool UpdateProgress()
        {
            int totalCount = 0;

            for (int i = 0; i < Criteria.Count; i++)
            {
                IPowerUpMatchable powerUpMatcher = Criteria[i] as IPowerUpMatchable;
                if (powerUpMatcher != null)
                {
                    totalCount += Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.GetBoostsUsedByType(powerUpMatcher.PowerUpId, powerUpMatcher.Level);
                }
            }

            // Matchers giving 2 and 5 make a total of 7; the result is true only if the old
            // progress was not 7.
            bool changedProgress = totalCount != GetProgress();
            SetProgress(totalCount);
            return changedProgress;
        }			
    }
}
