/*
 * Handles quest UI bookkeeping: a set of newly completed quests, marking quests seen or
 * complete-seen, clearing completed quests and the slider queue, and setup before initialization.
 * Initialize returns an IDisposable.
 */
namespace Belsavel.Game {
    using System;
	using System.Collections.Generic;
	using Belsavel.Core;
	using Belsavel.Quests;
    using UnityEngine;

    public interface IQuestUIManager {
        HashSet<IQuest> NewlyCompletedQuests { get; }
        void PreInitialzeSetup();
        void MarkQuestSeen(IQuest quest);
        void MarkQuestCompleteSeen(IQuest quest);
        IDisposable Initialize();
        void ClearCompletedQuests();
        void ClearCompleteSliderViewQueue();
    }
}
