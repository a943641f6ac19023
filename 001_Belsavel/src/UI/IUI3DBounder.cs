/*
 * Exposes local-space Bounds for a 3D UI object.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public interface IUI3DBounder
    {
        Bounds LocalBounds { get; }
    }
}
