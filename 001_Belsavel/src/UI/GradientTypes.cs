/*
 * Enumerates gradient directions, vertical, horizontal and two diagonals, and whether a gradient
 * is applied globally or locally.
 */
namespace Belsavel.UI
{
    public enum GradientDir
    {
        Vertical = 0,
        Horizontal = 1,
        DiagonalLeftToRight = 2,
        DiagonalRightToLeft = 3,
    }

    public enum GradientMode
    {
        Global = 0,
        Local = 1,
    }
}
