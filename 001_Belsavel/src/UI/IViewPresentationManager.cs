/*
 * Manages presentation actions pushed as Immediate or Background. Find looks within one
 * presentation type, Remove takes only the action, and both return an IPresentationAction.
 */
using UnityEngine;

namespace Belsavel.UI
{
    public enum ViewPresentation
    {
        Immediate = 0,
        Background = 1,
    }

    public interface IViewPresentationManager
    {
        void Push(IPresentationAction action, ViewPresentation type);
        IPresentationAction Remove(IPresentationAction action);
        IPresentationAction Find(IPresentationAction action, ViewPresentation type);
    }
}
