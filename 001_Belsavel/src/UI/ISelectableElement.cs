/*
 * A collection element with a selected flag and a callback that receives the element and its new
 * selection state.
 */
namespace Belsavel.UI
{
    public delegate void ElementSelectionCallback( ISelectableElement element, bool selected );

    public interface ISelectableElement : ICollectionViewElement
    {
        bool Selected { get; set; }
        ElementSelectionCallback OnElementSelected { get; set; }        
    }
}
