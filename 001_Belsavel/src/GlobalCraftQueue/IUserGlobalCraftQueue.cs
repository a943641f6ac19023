/*
 * A user craft queue that also carries its global craft queue id.
 */
namespace Belsavel.GlobalCraftQueue
{
    using CraftQueue;
    using Game;

    public interface IUserGlobalCraftQueue : IUserCraftQueue
    {
        int CraftQueueId { get; }
    }
}
