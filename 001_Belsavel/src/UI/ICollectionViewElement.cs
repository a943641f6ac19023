/*
 * A collection view element whose index can be read and reassigned.
 */
namespace Belsavel.UI
{
    public interface ICollectionViewElement
    {        
        int Index { get; set; }
    }
}
