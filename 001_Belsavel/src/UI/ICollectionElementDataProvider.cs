/*
 * Returns typed data for the collection element at a given index.
 */
namespace Belsavel.UI
{
    public interface ICollectionElementDataProvider<ElementDataType>
    {
		ElementDataType GetElementData( int index );
	}
}
