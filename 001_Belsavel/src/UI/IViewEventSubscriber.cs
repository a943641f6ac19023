namespace Belsavel.UI
{
    /// <summary>
    /// Base of the view event interfaces (show begin/end, hide begin/end, dismiss): a subscriber
    /// receives the events of each one it implements.
    /// </summary>
    public interface IViewEventSubscriber
    {
    }
}
