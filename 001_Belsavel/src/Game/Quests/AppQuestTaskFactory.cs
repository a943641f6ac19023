/*
 * Maps the message's integer taskType to a task class by comparing it with each AppQuestTaskType
 * value converted through GetIntValue. The first match wins, and both the message and the owning
 * quest go to that task's constructor. Nothing here attaches or activates the task.
 */
using Belsavel.Core.GameContext;
using Belsavel.Game.CrossPromo;
using Belsavel.Quests;

namespace Belsavel.Game.Quests
{
	/// <summary>
	/// Makes the bingo quest task for a task message, by its AppQuestTaskType number; null for a
	/// number the app does not know. Pass CreateTask to Quest; whoever activates the quest attaches
	/// its tasks to the events (AttachToEvents).
	/// </summary>
	public static class AppQuestTaskFactory
	{
		public static IQuestTask CreateTask(QuestTaskMessage message, IQuest quest)
		{
			// Read once. Every branch compares it with an enum value converted to int, so the
			// number in the message must equal that value.
			int type = message.taskType;
			// The comparisons are method calls rather than constants, so they cannot serve as
			// switch case labels. If two enum members shared a value, the earlier line would win.
			if (type == AppQuestTaskType.QuestTaskBingoTotalBingo.GetIntValue()) return new TotalBingosQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoTotalDaub.GetIntValue()) return new TotalDaubQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoBonusDaubByType.GetIntValue()) return new BonusDaubByTypeQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoPowerUpUseByTypeLevel.GetIntValue()) return new PowerUpUseByTypeLevelQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoHaveWinPatternNumTimes.GetIntValue()) return new WinPatternQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoTotalCardsPlayed.GetIntValue()) return new TotalCardsPlayedQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoCashPerGame.GetIntValue()) return new CashPerGameQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoHaveRankNumTimes.GetIntValue()) return new BingoHaveRankNumTimesQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoBeforeBallsCalledNumTimes.GetIntValue()) return new BingoBeforeBallsCalledNumTimesQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoTotalChestsOpened.GetIntValue()) return new TotalChestsOpenedQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoRoomMastery.GetIntValue()) return new RoomMasteryQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoRoomCollection.GetIntValue()) return new RoomCollectionQuestTask(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoXPromo.GetIntValue()) return new QuestTaskBingoCrossPromo(message, quest);
			if (type == AppQuestTaskType.QuestTaskBingoGainIndividualBingos.GetIntValue()) return new GainIndividualBingosQuestTask(message, quest);
			// No match returns null instead of throwing, so callers must check for null. For
			// example, a taskType equal to none of the fourteen values listed above yields null.
			return null;
		}
	}
}
