/*
 * Exposes a root view's parent ViewManager, its show/hide helper and its GameObject.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface IRootView
    {
        ViewManager ParentViewManager { get; }
        ViewShowHideHelper ShowHideHelper { get; }
        GameObject GameObject { get; }
    }
}
