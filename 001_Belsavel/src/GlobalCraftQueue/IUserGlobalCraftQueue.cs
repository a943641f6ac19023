namespace Belsavel.GlobalCraftQueue
{
    using Belsavel.Core.Events;
    using AppMessage.ClientData;
    using AppMessage.Game;
    using CraftQueue;
    using Game;
    using S8.Protobuf;

    /// <summary>
    /// The user's own state for a shared craft queue.
    /// </summary>
    public interface IUserGlobalCraftQueue : IUserCraftQueue
    {
        int CraftQueueId { get; }
    }
}
