/*
 * Works out each room's mastery level and progress. QuestBasedRoomMasterySchedule walks the quest
 * tree from every root quest and builds one schedule per room, keyed by mastery level, from
 * room-mastery quest tasks. It rebuilds the schedule whenever the quest map resets.
 * UserRoomMasteryMap holds the player's accumulated mastery per room, loaded from server data.
 * RoomMasteryManager combines the two to answer level and progress queries, and it adds experience
 * events to the player's totals. RoomMasteryManagerFactory hands out a null manager until a real
 * one is set.
 */
using System;
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Events;
using Belsavel.Quests;
using Belsavel.LorreNo;

namespace Belsavel.Game.RoomMastery {
	/// <summary>
	/// Turns the quest tree into a map from room id to a schedule of mastery level and target
	/// value; it must be disposed to detach from the quest manager's reset event.
	/// </summary>
	public class QuestBasedRoomMasterySchedule : IDisposable, IRoomMasterySchedule {
		private Dictionary<int, Schedule<int, int>> _scheduleMap;
		/// <summary>
		/// One shared empty schedule is returned for every room with no entry, so changing it would
		/// affect all such rooms.
		/// </summary>
		private Schedule<int, int> _nullSchedule;
		/// <summary>
		/// Ids of quests already visited during the current build; a quest reachable from several
		/// parents is counted once, at the depth where it is first met.
		/// </summary>
		private HashSet<int> _parsedQuests;
		private IQuestManager _questManager;

		public QuestBasedRoomMasterySchedule(IQuestManager questManager) {
			_scheduleMap = new Dictionary<int, Schedule<int, int>>();
			_nullSchedule = new Schedule<int, int>();
			_parsedQuests = new HashSet<int>();

			_questManager = questManager;
			// Builds the map before subscribing, so the schedule can be queried straight after
			// construction.
			BuildMap();
			_questManager.QuestMapReset += HandleQuestMapReset;
		}

		public void Dispose() {
			_questManager.QuestMapReset -= HandleQuestMapReset;
		}

		private void HandleQuestMapReset() {
			BuildMap();
		}

		public Schedule<int, int> GetRoomMasterySchedule(int roomId) {
			if (!_scheduleMap.ContainsKey(roomId)) {
				return _nullSchedule;
			}

			return _scheduleMap[roomId];
		}

		/// <summary>
		/// Clears both the map and the visited set before each build, so a reset quest map never
		/// leaves stale rooms or blocks quests from being visited again.
		/// </summary>
		private void BuildMap() {
			_scheduleMap.Clear();
			_parsedQuests.Clear();
			// build map
			List<IQuest> questList = _questManager.QuestMap.ToValueList();

			for (int i = 0; i < questList.Count; i++) {
				if (!questList[i].IsRoot()) {
					continue;
				}

				// Roots start at level 1, and each child is one level deeper: a root's mastery
				// task sets level 1, its child's sets level 2, its grandchild's sets level 3.
				AddQuestToMasteryMap(questList[i], 1);
			}
		}

		private void AddQuestToMasteryMap(IQuest quest, int masteryLevel) {
			if (_parsedQuests.Contains(quest.Id)) {
				return;
			}

			_parsedQuests.Add(quest.Id);

			List<IQuestTask> questTasks = quest.GetTasksWithType(AppQuestTaskType.QuestTaskBingoRoomMastery);

			// Children are walked even from a quest without a mastery task, one level deeper.
			List<IQuest> childQuests = quest.Children;

			for (int i = 0; i < childQuests.Count; i++) {
				AddQuestToMasteryMap(childQuests[i], masteryLevel + 1);
			}

			if (questTasks.IsEmpty()) {
				return;
			}

			// Only the first room-mastery task of a quest counts; any further ones are ignored.
			AddQuestTaskToMasteryMap(questTasks[0], masteryLevel);
		}

		/// <summary>
		/// Reads the room id from the first criterion's exactTarget and the level's threshold from
		/// the task target. It returns without adding anything when the data is null, there are no
		/// criteria, or the id is not numeric.
		/// </summary>
		private void AddQuestTaskToMasteryMap(IQuestTask questTask, int masteryLevel) {
			Belsavel.Core.GameContext.QuestTaskMessage message = questTask.GetData();

			if (message == null) {
				return;
			}

			Belsavel.Core.GameContext.QuestCriterionMessage[] roomIdCriteria = message.criteria;

			if (roomIdCriteria == null || roomIdCriteria.IsEmpty()) {
				return;
			}

			int roomId = 0;
			if (!int.TryParse(roomIdCriteria[0].exactTarget, out roomId)) {
				return;
			}
			// The target is narrowed to int.
			int target = (int)questTask.GetTarget();

			if (!_scheduleMap.ContainsKey(roomId)) {
				_scheduleMap[roomId] = new Schedule<int, int>();
			}

			_scheduleMap[roomId].UpdateStepValue(masteryLevel, target);
		}
	}

	/// <summary>
	/// Holds the player's mastery total per room; rooms never seen count as 0.
	/// </summary>
	public class UserRoomMasteryMap : GameContextModel<UserRoomMasteryListMessage>, IUserRoomMasteryMap {
		private Dictionary<int, int> _masteryMap = new Dictionary<int, int>();

		public int GetUserMasteryAmount(int roomId) {
			return _masteryMap.GetValueOrDefault(roomId, 0);
		}

		/// <summary>
		/// Adds to the stored total, so 40 stored plus 15 gained gives 55; a missing room starts
		/// from 0.
		/// </summary>
		public void AddUserMasteryAmount(int roomId, int amount) {
			int currentMastery = GetUserMasteryAmount(roomId);
			_masteryMap[roomId] = amount + currentMastery;
		}

		/// <summary>
		/// Replaces the whole map with the incoming data, so amounts added locally since the last
		/// update are overwritten; if a room id repeats, the last entry wins, and null values leave
		/// the map empty.
		/// </summary>
		protected override void HandleDataUpdated(UserRoomMasteryListMessage data) {
			_masteryMap.Clear();

			if (data.values == null) {
				return;
			}

			for (int i = 0; i < data.values.Length; i++) {
				UserRoomMasteryMessage message = data.values[i];
				_masteryMap[message.roomId] = message.mastery;
			}
		}
	}

	public class NullRoomMasteryManager : IRoomMasteryManager {
		public int GetMasteryLevel(int roomId) {
			S8Debug.LogMethod();
			return 0;
		}

		public int GetProgressNeededForNextMasteryLevel(int roomId) {
			S8Debug.LogMethod();
			return int.MaxValue;
		}

		public int GetProgressInCurrentMasteryLevel(int roomId) {
			S8Debug.LogMethod();
			return 0;
		}

		public int GetTotalProgress(int roomId) {
			S8Debug.LogMethod();
			return 0;
		}
	}

	/// <summary>
	/// Answers mastery queries by reading the room's schedule and the player's total on every call,
	/// with nothing cached. It listens for experience gains from construction until Dispose.
	/// </summary>
	public class RoomMasteryManager : IRoomMasteryManager, IDisposable, IEventListener<ExperienceGainedEvent> {
		private IRoomMasterySchedule _roomMasterySchedule;
		private IUserRoomMasteryMap _userRoomMasteryMap;

		public RoomMasteryManager(IRoomMasterySchedule roomMasterySchedule, IUserRoomMasteryMap userRoomMasteryMap) {
			_roomMasterySchedule = roomMasterySchedule;
			_userRoomMasteryMap = userRoomMasteryMap;
			AttachToEvents();
		}

		public void Dispose() {
			DetachFromEvents();
		}

		public int GetMasteryLevel(int roomId) {
			Schedule<int, int> schedule = _roomMasterySchedule.GetRoomMasterySchedule(roomId);
			int value = _userRoomMasteryMap.GetUserMasteryAmount(roomId);

			// The schedule maps the player's total to the step reached, which is the mastery
			// level.
			return schedule.GetCurrentStep(value);
		}

		/// <summary>
		/// Size of the current level as the gap between consecutive start values; with level 2
		/// starting at 100 and level 3 at 250, this returns 150.
		/// </summary>
		public int GetProgressNeededForNextMasteryLevel(int roomId) {
			Schedule<int, int> schedule = _roomMasterySchedule.GetRoomMasterySchedule(roomId);
			int currentMasteryLevel = GetMasteryLevel(roomId);

			int currentMasteryLevelStartValue = schedule.GetCurrentValue(currentMasteryLevel);
			int nextMasteryLevelStartValue = schedule.GetCurrentValue(currentMasteryLevel + 1);

			int difference = nextMasteryLevelStartValue - currentMasteryLevelStartValue;

			return difference;
		}

		/// <summary>
		/// Progress made since the current level began, clamped to the range from 0 to the current
		/// level's size. At or past the top level, the upper bound becomes the progress itself, so
		/// a total of 300 with the top level starting at 250 gives 50, with no cap.
		/// </summary>
		public int GetProgressInCurrentMasteryLevel(int roomId) {
			Schedule<int, int> schedule = _roomMasterySchedule.GetRoomMasterySchedule(roomId);
			int currentMasteryLevel = GetMasteryLevel(roomId);
			int totalProgress = GetTotalProgress(roomId);
			int currentMasteryLevelStartingValue = schedule.GetCurrentValue(currentMasteryLevel);
			int maxMasteryLevel = GetMaxMasteryLevel(roomId);
			int neededForNextLevel = GetProgressNeededForNextMasteryLevel(roomId);
			int currentProgress = totalProgress - currentMasteryLevelStartingValue;

			if (currentMasteryLevel >= maxMasteryLevel) {
				neededForNextLevel = currentProgress;
			}

			return MathUtils.Clamp(currentProgress, 0, neededForNextLevel);
		}

		public int GetTotalProgress(int roomId) {
			return _userRoomMasteryMap.GetUserMasteryAmount(roomId);
		}

		private int GetMaxMasteryLevel(int roomId) {
			Schedule<int, int> schedule = _roomMasterySchedule.GetRoomMasterySchedule(roomId);

			// The comparer orders by value descending, so its Min is the entry with the largest
			// start value, and its key is the top level.
			return schedule.Min(CompareMasteryLevelDescending).Key;
		}

		private static int CompareMasteryLevelDescending(KeyValuePair<int, int> a, KeyValuePair<int, int> b) {
			return b.Value.CompareTo(a.Value);
		}

		#region IEventListener implementation

		/// <summary>
		/// Reads the total before adding the gain, so the broadcast event carries the pre-gain
		/// total together with the amount gained.
		/// </summary>
		public void OnEventReceived(ExperienceGainedEvent eventReceived) {
			int previousTotal = GetTotalProgress(eventReceived.RoomId);

			_userRoomMasteryMap.AddUserMasteryAmount(eventReceived.RoomId, eventReceived.ExperienceGained);

			EventManager.Broadcast(new RoomMasteryGainedEvent(previousTotal, eventReceived.ExperienceGained, eventReceived.RoomId));
		}

		#endregion

		public void AttachToEvents() {
			EventManager.AttachListener<ExperienceGainedEvent>(this);
		}

		public void DetachFromEvents() {
			EventManager.DetachListener<ExperienceGainedEvent>(this);
		}
	}

	/// <summary>
	/// Static holder for the active manager; until SetRoomMasteryManager is called, callers get a
	/// NullRoomMasteryManager rather than null.
	/// </summary>
	public class RoomMasteryManagerFactory {
		private static IRoomMasteryManager _manager = new NullRoomMasteryManager();

		public static void SetRoomMasteryManager(IRoomMasteryManager manager) {
			_manager = manager;
		}

		public static IRoomMasteryManager GetRoomMasteryManager() {
			return _manager;
		}
	}
}
