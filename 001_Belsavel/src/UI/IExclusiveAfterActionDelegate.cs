/*
 * Exposes one read-only flag, IsExclusiveAfter.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IExclusiveAfterActionDelegate
    {
        bool IsExclusiveAfter { get; }
    }
}
