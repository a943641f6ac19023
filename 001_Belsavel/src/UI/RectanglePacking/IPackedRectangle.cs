/*
 * A rectangle with a fixed size and a settable position, placed on a packing canvas and told when
 * repacking completes.
 */
using Belsavel.Core;

namespace Belsavel.UI.RectanglePacking
{
    public interface IPackedRectangle
    {
        IntVector2 Size { get; }
        IntVector2 Position { get; set;}
        IPackingCanvas Canvas { set; }
        void OnRepackingComplete();
    }
}
