using Belsavel.Core;
using Belsavel.Unity;

using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Parent is the behaviour this back button handler belongs to.
    /// </summary>
    public interface IAndroidBackButtonCallback
    {
        MonoBehaviour Parent { get; set; }
        void Invoke();
    }
}
