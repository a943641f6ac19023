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
            Belsavel.Events.EventManager.Broadcast(new Belsavel.Game.Events.BingoGameEndEvent());
        }
        
        #endregion
    }
}
