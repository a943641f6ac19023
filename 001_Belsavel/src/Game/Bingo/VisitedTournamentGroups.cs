/*
 * Tracks which tournament groups the player has visited. The set is seeded from the stored id list
 * on each data update and grows when an enabled instance sees a room entered. Room ids are turned
 * into tournament group ids through the manager from TournamentManagerFactory.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Belsavel.Game.ChangeEvents;
using Belsavel.Core;
using Belsavel.Core.ChangeEvents;
using Belsavel.Game;
using Belsavel.Game.Tournament;

namespace Belsavel.Game.Bingo
{
	[Serializable]
	public class VisitedTournamentGroups : GameContextModel<VisitedTournamentGroupIdListMessage, VisitedTournamentGroups>
	{
		HashSet<int> _set = new HashSet<int>();
		
		public VisitedTournamentGroups()
		{
		}
		
		public bool HasTournamentGroupBeenVisited(int groupId)
		{
			return _set.Contains(groupId);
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
		protected override void HandleDataUpdated(VisitedTournamentGroupIdListMessage data)
		{
			_set.Clear();
			if (Data.values == null)
				return;
			
			for (int i = 0; i < Data.values.Length; ++i)
			{
				int tournamentGroupId = Data.values[i];
				_set.Add(tournamentGroupId);
			}
		}
		#endregion
		
		void HandleRoomEntered(Belsavel.Game.IRoom room)
		{
			ITournamentManager tournamentManager = TournamentManagerFactory.GetManager();
			// Rooms that are not active tournaments are ignored, so nothing is recorded for
			// ordinary rooms.
			if( tournamentManager.IsRoomIdAnActiveTournament(room.RoomId) == false )
				return;

			ITournamentRoomData tournamentRoomData = tournamentManager.LoadTournamentDataByRoomId( room.RoomId );
			// Several rooms can share a group, so entering a second room of a group already
			// visited queues no further change event.
			if (!HasTournamentGroupBeenVisited(tournamentRoomData.TournamentGroupId))
			{
				_set.Add(tournamentRoomData.TournamentGroupId);
				
				var visitEvent = new VisitTournamentGroupChangeEventMessage(tournamentRoomData.TournamentGroupId);
				ChangeEventController.Instance.AddChangeEvent(visitEvent);
			}
		}
	}
}
