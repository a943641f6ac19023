/*
 * Moves a collection to an index; padding defaults to zero and animation defaults to off.
 */
namespace Belsavel.UI
{
    public interface ICollectionSpatialHandler
    {
        void MoveToIndex( int index, float horizontalPadding = 0.0f, float verticalPadding = 0.0f, bool animated = false );
    }
}
