/*
 * Sends the user into the bingo room with the stored id, after looking the room up in the room
 * list.
 */
using Belsavel.Core;
using Belsavel.Actions;

namespace Belsavel.Game
{
  /// <summary>
  /// Goes to the given room using the room Id
  /// </summary>
  public class GameActionGoToRoom : IGameAction
  {
    private int _roomId;

    public GameActionGoToRoom(int _roomId)
    {
      this._roomId = _roomId;
    }

    #region IGameAction implementation
    public void Execute()
    {
      IRoom room = GameContextModel<RoomListMessage,RoomList>.Instance.LoadById( _roomId );
      // A looked-up room id of zero or below stops the action without changing scene.
      if( room.RoomId <= 0 )
      {
        return;
      }
      
      ApplicationController.Instance.GoToBingoRoom( _roomId );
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
