/*
 * Disposable manager holding the active world event model; it checks whether an event id is active
 * and buys a world event resource, reporting success as a bool.
 */
using System;


using Belsavel.Core;
using Belsavel.Core.API;
using Belsavel.Core.GameContext;

namespace Belsavel.WorldEvent
{
    public interface IWorldEventManager : IDisposable
    {
        IWorldEventModel ActiveWorldEvent { get; set; }

        bool IsWorldEventActive ( int worldEventId );
        bool BuyWorldEventResource ( bool isBuyThreshold );
    }
}
