/// <summary>
/// Defines the task-type values for the bingo quest tasks, each a shared static QuestTaskType built
/// with a distinct integer running from 280 to 293 in declaration order. Each quest task class
/// passes one of these fields to its base constructor, which ties that task kind to one value. The
/// fields are declared and constructed as the base QuestTaskType, not as AppQuestTaskType.
/// </summary>
public class AppQuestTaskType : Belsavel.Quests.QuestTaskType
{
	/// <summary>
	/// Passes the integer straight to the base QuestTaskType without change.
	/// </summary>
	public AppQuestTaskType(int value) : base(value) {}

	// Bingo quests
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoTotalBingo = new Belsavel.Quests.QuestTaskType(280);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoTotalDaub = new Belsavel.Quests.QuestTaskType(281);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoBonusDaubByType = new Belsavel.Quests.QuestTaskType(282);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoPowerUpUseByTypeLevel = new Belsavel.Quests.QuestTaskType(283);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoHaveWinPatternNumTimes = new Belsavel.Quests.QuestTaskType(284);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoTotalCardsPlayed = new Belsavel.Quests.QuestTaskType(285);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoCashPerGame = new Belsavel.Quests.QuestTaskType(286);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoHaveRankNumTimes = new Belsavel.Quests.QuestTaskType(287);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoBeforeBallsCalledNumTimes = new Belsavel.Quests.QuestTaskType(288);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoTotalChestsOpened = new Belsavel.Quests.QuestTaskType(289);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoRoomMastery = new Belsavel.Quests.QuestTaskType(290);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoRoomCollection = new Belsavel.Quests.QuestTaskType(291);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoXPromo = new Belsavel.Quests.QuestTaskType(292);
	public static readonly Belsavel.Quests.QuestTaskType QuestTaskBingoGainIndividualBingos = new Belsavel.Quests.QuestTaskType(293);
}
