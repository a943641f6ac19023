/*
 * Quest task that counts bingos by the ball index they came at. SetupCriteria turns the first
 * criterion's level into one BingoBallCalledMatcher. UpdateProgress sets progress to the
 * achievements model's GetBingosAtLeastAtBallIndex result for that index and reports whether it
 * changed.
 */
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Game.Events;

namespace Belsavel.Game.Quests
{
    public class BingoBeforeBallsCalledNumTimesQuestTask : Belsavel.Quests.QuestTask<BingoBallIndexCalledEvent>
    {
        public BingoBeforeBallsCalledNumTimesQuestTask(QuestTaskMessage message, Belsavel.Quests.IQuest quest) : 
        base(message, quest, AppQuestTaskType.QuestTaskBingoBeforeBallsCalledNumTimes, Belsavel.Quests.SendQTChangeEventMode.SendOnCompletion)
        {

        }
        
        protected override void SetupCriteria()
        {
            _criteria = new List<Core.IRequirementMatcher>();

            // Only criteria[0] is read; further criteria are ignored, and an empty array throws
            // when indexed.
            QuestCriterionMessage questCriteria = _taskMessage.criteria[0];
            BingoBallCalledMatcher ballCalledMatcher = new BingoBallCalledMatcher(questCriteria.level);
            _criteria.Add(ballCalledMatcher);
        }
        
        public override bool UpdateProgress()
        {
            int totalCount = 0;

            IBingoBallCalledMatchable ballCalledMatcher = Criteria[0] as IBingoBallCalledMatchable;
            if (ballCalledMatcher != null)
            {
                totalCount += Core.GameContextModel<Bingo.BingoUserAchievementsMessage, Bingo.BingoUserAchievements>.Instance.GetBingosAtLeastAtBallIndex(ballCalledMatcher.BallIndex);   
            }

            // Compared before SetProgress overwrites it; with progress 3 and a count of 3 the
            // result is false.
            bool changedProgress = totalCount != GetProgress();
            SetProgress(totalCount);
            
            return changedProgress;
        }			
    }
}
