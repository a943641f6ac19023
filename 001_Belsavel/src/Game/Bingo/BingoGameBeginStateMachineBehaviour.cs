using UnityEngine;
using Belsavel.Core;
using Belsavel.Events;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
    public class BingoGameBeginStateMachineBehaviour : AppStateMachineBehaviour
    {
        #region AppStateMachineBehaviour Overrides
        
        protected override void HandleStateEntered()
        {
            // Notify the state machine components that the game has begun
            EventManager.Broadcast(new Events.BingoGameBeginEvent());
        }
        
        #endregion
    }
}
