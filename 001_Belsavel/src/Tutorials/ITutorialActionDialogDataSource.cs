/*
 * Reports whether a tutorial action's dialog view has been shown and has been dismissed.
 */
using UnityEngine;

namespace Belsavel.Tutorials
{
    public interface ITutorialActionDialogDataSource
    {
        bool IsViewShown
        {
            get;
        }

        bool IsViewDismissed
        {
            get;
        }
    }
}
