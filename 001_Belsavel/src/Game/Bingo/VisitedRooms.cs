/*
 * Tracks which room ids the player has visited. The set is seeded from the stored id list on each
 * data update and grows as rooms are entered. The room-entered subscription exists only between
 * OnEnable and OnDisable.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Game.ChangeEvents;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;

namespace Belsavel.Game.Bingo
{
	[Serializable]
	public class VisitedRooms : GameContextModel<VisitedRoomIdListMessage, VisitedRooms>
	{
		HashSet<int> _set = new HashSet<int>();

		public VisitedRooms()
		{
		}

		public bool HasRoomBeenVisited(int roomId)
		{
			return _set.Contains(roomId);
		}

		#region MonoBehaviour
		void OnEnable()
		{
			BingoRoomController.RoomEntered += this.HandleRoomEntered;
		}
		
		void OnDisable()
		{
			BingoRoomController.RoomEntered -= this.HandleRoomEntered;
		}
		#endregion

		#region GameContextModel
		protected override void HandleDataUpdated(VisitedRoomIdListMessage data)
		{
			_set.Clear();
			// A null id array leaves the set empty after the clear, and repeated ids collapse into
			// one entry.
			if (Data.values == null)
				return;
			
			for (int i = 0; i < Data.values.Length; ++i)
			{
				int roomId = Data.values[i];
				_set.Add(roomId);
			}
		}
		#endregion

		void HandleRoomEntered(Belsavel.Game.IRoom room)
		{
			// Only the first entry into a room adds it to the set and queues a visit change event;
			// later entries do nothing.
			if (!HasRoomBeenVisited(room.RoomId))
			{
				_set.Add(room.RoomId);
				
				var visitRoomEvent = new VisitRoomChangeEventMessage(room.RoomId);
				ChangeEventController.Instance.AddChangeEvent(visitRoomEvent);
			}
		}
	}
}
