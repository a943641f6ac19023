/*
 * Quest task that counts bonus daubs on special tiles. SetupCriteria makes a SpecialTileMatcher
 * for each criterion with a numeric exactTarget, and the task declares OR as its criterion type.
 * Events add their count. UpdateProgress replaces progress with the sum of the achievements
 * model's GetBonusDaubByType over every matcher's tile ID.
 */
using System;
using System.Collections.Generic;
using Belsavel.Core.GameContext;
using Belsavel.Events;

namespace Belsavel.Quests
{
	class BonusDaubByTypeQuestTask : QuestTask<BonusDaubByTypeEvent>
	{
		public BonusDaubByTypeQuestTask(QuestTaskMessage message, IQuest quest) : 
		base(message, quest, AppQuestTaskType.QuestTaskBingoBonusDaubByType, SendQTChangeEventMode.AlwaysSend)
		{
			
		}
		
		protected override QuestTaskBase<BonusDaubByTypeEvent>.QuestTaskCriterionType CriterionType { get { return QuestTaskBase<BonusDaubByTypeEvent>.QuestTaskCriterionType.OR; } }

		protected override void SetupCriteria()
		{
			_criteria = new List<Core.IRequirementMatcher>();
			
			for(int i = 0; i < _taskMessage.criteria.Length; i++)
			{
				QuestCriterionMessage questCriteria = _taskMessage.criteria[i];
				int specialTileId = 0;
				if(!Int32.TryParse(questCriteria.exactTarget, out specialTileId))
				{
					//this criteria is not of the type for this quest.
					continue;
				}
				Game.Quests.SpecialTileMatcher specialTileMatcher = new Game.Quests.SpecialTileMatcher(specialTileId);
				_criteria.Add(specialTileMatcher);	
			}
		}
		
		protected override bool HandleReceivedEvent(BonusDaubByTypeEvent bonusDaubByTypeEvent)
		{
			//if invalid event, return false right away 
			if (bonusDaubByTypeEvent.Count < 0)
			{
				return false;
			}
			
			// A count of 0 passes the check but adds nothing, so the handler reports no change for
			// it.
			AddToProgress(bonusDaubByTypeEvent.Count);
			return bonusDaubByTypeEvent.Count > 0;
		}

		public override bool UpdateProgress() 
		{					
			double totalCount = 0;
			
			for(int i = 0; i < Criteria.Count; i++)
			{
				Game.Quests.ISpecialTileMatchable specialTileMatcher = Criteria[i] as Game.Quests.ISpecialTileMatchable;
				if (specialTileMatcher != null)
				{
					totalCount += Core.GameContextModel<Game.Bingo.BingoUserAchievementsMessage, Game.Bingo.BingoUserAchievements>.Instance.GetBonusDaubByType(specialTileMatcher.SpecialTileId);
				}
			}
			// Tiles with counts 1 and 4 give 5; the result is true only if the old progress was
			// different.
			bool changedProgress = (GetProgress() != totalCount);
			SetProgress(totalCount);
			return changedProgress;
		}			
	}
}
