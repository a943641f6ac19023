/*
 * On entering the state, tells the room's HUD to back out of card selection. It does nothing when
 * no data source or HUD has been assigned.
 */
using System;
using UnityEngine;
using Belsavel.Core;
using Belsavel.UI;
using Belsavel.Game;
using Belsavel.Game.Bingo;

namespace Belsavel.Game.Bingo
{
    public class BackOutCardSelectionBehaviour : AppStateMachineBehaviour, IBingoRoomState
    {
        #region IBingoRoomState

        public IBingoRoomStateDataSource DataSource { get; set; }
        public IBingoRoomStateDelegate Delegate { get; set; }

        #endregion
        #region AppStateMachineBehaviour Overrides

        protected override void HandleStateEntered()
        {
            if (DataSource == null || DataSource.BingoGameHUD == null)
                return;

            DataSource.BingoGameHUD.BackOutCardSelection();
        }

        #endregion
    }
}
