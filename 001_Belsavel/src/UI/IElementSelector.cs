/*
 * Tracks which collection elements are selected, addressed either by index or by element. It has
 * switches for deselection and multiple selection, a selected index, and setup and cleanup hooks
 * for each element's selection object.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface IElementSelector
    {
        bool    AllowDeselection      { get; set; }
        bool    AllowMultiselection   { get; set; }
        int     SelectedIndex         { get; set; }
        RectTransform ElementsContainer { set; }

        void ClearSelection();
        void SelectElement( int index, bool selected );
        void SelectElement( ISelectableElement element, bool selected );

        void SetupSelectionObject( ISelectableElement element );
        void CleanupSelectionObject( ISelectableElement element );
    }
}
