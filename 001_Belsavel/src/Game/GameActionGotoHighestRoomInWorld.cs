using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Actions;

namespace Belsavel.Game
{
  /// <summary>
  /// For a given worldId, find the highest unlocked room and goes to the room.
  /// By default the worldId used is the default world.
  /// </summary>
  public class GameActionGoToHighestRoomInWorld : IGameAction
  {
    private int _worldId;

    public GameActionGoToHighestRoomInWorld()
    {
      // The default world is read when the action is built, not when it runs.
      _worldId = GameContextModel<AppConstantsMessage, AppConstants>.Instance.DefaultWorldId;
    }

    public GameActionGoToHighestRoomInWorld( int worldId )
    {
      _worldId = worldId;
    }

    #region IGameAction implementation
    public void Execute()
    {
      // The room result is dereferenced directly; a room id of zero or less means nothing is
      // unlocked, and then nothing happens.
      IRoom room = GameContextModel<RoomListMessage, RoomList>.Instance.GetFurthestUnlockedRoomInWorld( _worldId );
      int roomId = room.RoomId;
      if( roomId <= 0 )
      {
        return;
      }
          
      ApplicationController.Instance.GoToBingoRoom( roomId );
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
