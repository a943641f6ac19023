/*
 * A marker type that carries no data and has only a parameterless constructor.
 */
namespace Belsavel.Game.Events
{
    public class NoMoreFiniteBallsEvent
    {
        public NoMoreFiniteBallsEvent() {}
    }
}
