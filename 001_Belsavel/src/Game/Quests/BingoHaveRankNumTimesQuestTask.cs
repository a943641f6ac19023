/*
 * Quest task that counts bingos by rank. SetupCriteria builds one RankMatcher per criterion from
 * its level. UpdateProgress sums the achievements model's GetBingosAtLeastAtRank result over every
 * matcher, stores the total, and reports whether it differs from the old progress.
 */
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class BingoHaveRankNumTimesQuestTask : Belsavel.Quests.QuestTask<BingoWinCalledRankEvent>
    {
        public BingoHaveRankNumTimesQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) : 
        base(message, quest, AppQuestTaskType.QuestTaskBingoHaveRankNumTimes, Belsavel.Quests.SendQTChangeEventMode.SendOnCompletion)
        {

        }
        
        protected override void SetupCriteria()
        {
            _criteria = new List<Core.IRequirementMatcher>();

            for(int i = 0; i < _taskMessage.criteria.Length; i++)
            {
                QuestCriterionMessage questCriteria = _taskMessage.criteria[i];
                RankMatcher rankMatcher = new RankMatcher(questCriteria.level);
                _criteria.Add(rankMatcher);   
            }
        }
        
        public override bool UpdateProgress()
        {
            int totalCount = 0;

            for(int i = 0; i < Criteria.Count; i++)
            {
                // The cast skips any criterion that is not a rank matcher.
                IRankMatchable rankMatcher = Criteria[i] as IRankMatchable;
                if (rankMatcher != null)
                {
                    // Counts are added per criterion, so two criteria with results 4 and 2 give
                    // progress 6.
                    totalCount += Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.GetBingosAtLeastAtRank(rankMatcher.Rank);
                }
            }

            bool changedProgress = totalCount != GetProgress();
            SetProgress(totalCount);
            return changedProgress;
        }			
    }
}
