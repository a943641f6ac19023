/*
 * A canvas with settable maximum size that rectangles are added to one at a time. AddRectangle
 * returns success and outputs the placed x and y offsets and a lowest-free-height deficit.
 */
namespace Belsavel.UI.RectanglePacking
{
    public interface IPackingCanvas
    {
        int Width { get; }
        int MaxWidth { get; set;}
        int Height { get; }
        int MaxHeight { get; set;}

        void SetCanvasDimensions(int canvasWidth, int canvasHeight);
        bool AddRectangle(int rectangleWidth, int rectangleHeight, out int rectangleXOffset, out int rectangleYOffset, out int lowestFreeHeightDeficit);
    }
}
