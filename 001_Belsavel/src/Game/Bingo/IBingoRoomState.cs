/*
 * Room state exposing settable data source and delegate properties.
 */
using System;
using UnityEngine;

namespace Belsavel.Game.Bingo
{
    public interface IBingoRoomState
    {
        IBingoRoomStateDataSource DataSource { get; set; }
        IBingoRoomStateDelegate Delegate { get; set; }
    }
}
