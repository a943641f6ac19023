/*
 * Records quests that become complete while listening is on, by subscribing a handler to the
 * static QuestUIManager.OnQuestNewlyCompleted event. StartListeningForQuestCompletion clears
 * earlier results and subscribes. StopListentingForQuestCompletion unsubscribes but keeps the
 * recorded set, which callers read through CompletedQuests and empty with ClearCompletedQuests.
 */
using System.Collections.Generic;
using Belsavel.Quests;

namespace Belsavel.Game
{
    /*
    Use for tracking newly completed quest
    */
    
    public class QuestCacheTracker
    {
        /// <summary>
        /// A set, so a quest reported twice is stored once.
        /// </summary>
        private HashSet<IQuest> _completedQuests = new HashSet<IQuest>();
        public QuestCacheTracker()
        {
            
        }
        
        public HashSet<IQuest> CompletedQuests { get { return _completedQuests; } }
        
        public void StartListeningForQuestCompletion()
        {
            _completedQuests.Clear();
            // Removing first keeps a single subscription even if start is called twice in a row.
            RemoveListeners();
            AddListeners();
        }
        
        public void StopListentingForQuestCompletion()
        {
            RemoveListeners();   
        }
        
        private void AddListeners()
        {
            QuestUIManager.OnQuestNewlyCompleted += HandleOnShowQuestComplete;   
        }
        
        private void RemoveListeners()
        {
            QuestUIManager.OnQuestNewlyCompleted -= HandleOnShowQuestComplete;
        }
        
        private void HandleOnShowQuestComplete(IQuest quest)
        {
            // Notifications for quests that are not yet complete are ignored.
            if(quest.IsComplete)
            {
                _completedQuests.Add(quest);
            }
        }
        
        public void ClearCompletedQuests()
        {
            _completedQuests.Clear();  
        }
    }
}
