/*
 * The packed result: width, height and area, and the list of rectangles added to it.
 */
using System.Collections.Generic;

namespace Belsavel.UI.RectanglePacking
{
    public interface IPackingSprite
    {
        int Width { get; }
        int Height { get; }
        int Area { get; }

        List<IPackedRectangle> PackedRectangles { get; }

        void AddPackedRectangle (IPackedRectangle rectangle);
    }
}
