/*
 * A back-button callback tied to a settable parent MonoBehaviour, run through Invoke.
 */
using Belsavel.Core;

using UnityEngine;

namespace Belsavel.UI
{
    public interface IAndroidBackButtonCallback
    {
        MonoBehaviour Parent { get; set; }
        void Invoke();
    }
}
