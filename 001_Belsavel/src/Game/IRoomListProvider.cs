/*
 * Supplies all rooms as a list, and a default room.
 */
namespace Belsavel.Game{

    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using Belsavel.Core;

    public interface IRoomListProvider{
		IList<IRoom> GetRooms();
        IRoom GetDefaultRoom();
    }
}
