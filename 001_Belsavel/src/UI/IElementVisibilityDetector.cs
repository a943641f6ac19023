/*
 * Declares visibility tracking for the elements of a container against a boundary: an update call,
 * dirty flags for layout and visibility, and int arrays whose entries correspond to the two enums
 * below.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public enum Visibility
    {
        Invisible = 0,
        Visible = 1,
    }

    public enum VisibilityDelta
    {
        VisibilityNotChanged = 0,
        VisibilityChangedToVisible = 1,
        /// <summary>
        /// Minus one, so the sign of a delta gives the direction of the change and zero means no
        /// change.
        /// </summary>
        VisibilityChangedToInvisible = -1,
    }

    public interface IElementVisibilityDetector
    {
        RectTransform   ElementsContainer { set; }
        RectTransform   VisibilityBoundary { set; }

        bool            IsLayoutDirty { get; set; }
        bool            IsVisibilityDirty { get; set; }
        
        int[]           ElementsVisibility { get; }
        int[]           ElementsVisibilityDelta { get; }

        void            UpdateElementsVisibility();
    }
}
