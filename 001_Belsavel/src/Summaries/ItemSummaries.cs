/*
 * Base for item summary models that refresh whenever the game context reports a change to the item
 * summaries entry. The handler is attached in Awake and detached in OnDestroy, and it calls
 * RefreshSummaries only when the updated keys include that entry; subclasses override
 * RefreshSummaries, which does nothing here.
 */
using System.Collections.Generic;

using Belsavel.Core;
using Belsavel.Core.GameContext;
using Belsavel.Items;
using UnityEngine;

namespace Belsavel.Summaries
{
	public abstract class ItemSummaries<S> : GameContextModel<ItemSummariesMessage, S> where S : MonoBehaviour
    {
        private const string ITEM_SUMMARIES_GAME_CONTEXT_MODEL_KEY = "ItemSummaries";

        protected ItemSummaries () : base () {}

        // -------------
        // Unity Methods
        // -------------

        private void Awake()
        {
            GameContextController.OnGameContextUpdated += HandleOnGameContextUpdated;
        }

        protected override void OnDestroy()
        {
            GameContextController.OnGameContextUpdated -= HandleOnGameContextUpdated;
        }

        // ---------------------
        // Event Handling Method
        // ---------------------

        protected void HandleOnGameContextUpdated(Dictionary<string, object> updatedKeys)
        {
            // Updates that touch only other keys are ignored.
            if(updatedKeys.ContainsKey(ITEM_SUMMARIES_GAME_CONTEXT_MODEL_KEY))
            {
                RefreshSummaries();
            }
        }

        protected virtual void RefreshSummaries()
        {
            
        }
    }
}
