/*
 * Broadcasts the game-end event when the animator leaves this state, so listeners hear of the end
 * on exit rather than on entry.
 */
using UnityEngine;
using Belsavel.Core;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
    public class BingoGameEndStateMachineBehaviour : AppStateMachineBehaviour
    {
        #region AppStateMachineBehaviour Overrides
        protected override void HandleStateExit()
        {
            // Broadcasting that the game has ended
            EventManager.Broadcast(new Belsavel.Game.Events.BingoGameEndEvent());
        }
        
        #endregion
    }
}
