/*
 * Common base that order components derive from, over message type T.
 */
using Belsavel.OrderEntityComponentSystem;

namespace Belsavel.OrderBoard
{
    public abstract class OrderComponent<T> : S8Component<T> where T : new()
    {
    }
}
