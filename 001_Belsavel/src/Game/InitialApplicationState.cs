/*
 * Initial application state choices: world map or lobby.
 */
namespace Belsavel.Game
{
    public enum InitialApplicationState
    {
        WorldMap,
        Lobby
    };
}
