/*
 * Begins a view's show and hide transitions on request and reports completion through settable
 * parameterless callbacks.
 */
using Belsavel.Core;

namespace Belsavel.UI
{
    public delegate void StateEventCallback();

    public interface IViewShowHideDelegate
    {
        StateEventCallback OnViewDelegateShowComplete { get; set; }
        StateEventCallback OnViewDelegateHideComplete { get; set; }
        void BeginViewDelegateShow();
        void BeginViewDelegateHide();
    }
}
