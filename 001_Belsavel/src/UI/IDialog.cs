/*
 * Exposes a dialog's current view state as defined by ViewShowHideHelper.
 */
using UnityEngine;
using UnityEngine.UI;

using Belsavel.Core;

namespace Belsavel.UI
{
    public interface IDialog
    {
        ViewShowHideHelper.ViewState DialogViewState();
    }
}
