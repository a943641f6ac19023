/*
 * Packs rectangles into a sprite; the sprite type must be a class with a parameterless
 * constructor.
 */
using System.Collections.Generic;

namespace Belsavel.UI.RectanglePacking
{
    public interface IPacker<TSprite>
        where TSprite : class, IPackingSprite, new()
    {
        TSprite PackRectangles(IEnumerable<IPackedRectangle> rectangles);
    }
}
