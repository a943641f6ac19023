/*
 * A collection element that also knows its index and the parent container transform it sits under.
 */
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    public interface IScrollableViewControllerCollectionElement : IViewControllerCollectionElement
    {
        int Index { get; set; }
        Transform ParentContainer { get; set; }
    }
}
