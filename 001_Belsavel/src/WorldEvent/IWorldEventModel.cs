/*
 * Exposes a BaseWorldEvent through a read-only property.
 */
using Belsavel.Core;

namespace Belsavel.WorldEvent
{
    public interface IWorldEventModel
    {
        BaseWorldEvent BaseWorldEvent { get; }
    }
}
