/*
 * Receives notifications when a hold begins and when it ends.
 */
using Belsavel.Core;

using UnityEngine;
using UnityEngine.EventSystems;

namespace Belsavel.UI
{
    public interface IHoldHandler
    {
        void OnBeginHold();
        void OnEndHold();
    }
}
