using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Actions;

namespace Belsavel.Game
{
  /// <summary>
  /// For a given worldId, find the highest unlocked room and goes to the lobbby.
  /// By default the worldId used is the default world.
  /// </summary>
  public class GameActionGoToHighestRoomLobbyInWorld : IGameAction
  {
    private int _worldId;

    public GameActionGoToHighestRoomLobbyInWorld()
    {
      // The default world is read when the action is built, not when it runs.
      _worldId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.DefaultWorldId;
    }

    public GameActionGoToHighestRoomLobbyInWorld( int worldId )
    {
      _worldId = worldId;
    }

    #region IGameAction implementation
    public void Execute()
    {
      // The room result is dereferenced directly; a room id of zero or less means nothing is
      // unlocked and the action does nothing.
      IRoom room = GameContextModel<RoomListMessage, RoomList>.Instance.GetFurthestUnlockedRoomInWorld( _worldId );
      int roomId = room.RoomId;
      if( roomId <= 0 )
      {
        return;
      }

      // Unlike the room action, this opens the lobby for the world with that room selected.
      ApplicationController.Instance.GoToLobby( _worldId, roomId );
    }
    #endregion

    #region IBaseAction implementation
    public void Stop()
    {
    }

    public void Undo()
    {
    }
    #endregion
  }
}
