/*
 * A presentation with a priority, a background delay and a callback. It can be compared and tested
 * for equality with other actions, and it decides whether a given manager should push it.
 */
using System;

using UnityEngine;

namespace Belsavel.UI
{
    public interface IPresentationAction : IComparable<IPresentationAction>, IEquatable<IPresentationAction>
    {
        int Priority { get; }
        float BackgroundDelay { get; }

        Action PresentationAction { get; }

        void Process ();
        bool ShouldPushAction (IViewPresentationManager viewPresentationManager);
    }
}
