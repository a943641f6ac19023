using System;
using System.Collections.Generic;
using Belsavel.Core;
using Belsavel.Game;
using UnityEngine;

namespace Belsavel.UI
{
    /// <summary>
    /// Whenever there is a view action that is exclusive after the feature specifies its exlusiveness
    /// any other action can be  added and when the exclusive view action compeletes,
    /// it can process correctly and everything can go back to normal operation
    /// </summary>
    public partial class ExclusiveAfterViewAction : IExclusiveAfterActionDelegate, IOtherPresentationEventSubscriber, IPresentationAction
    {
        /// <summary>
        /// Holds the other actions pushed after this one. Exclusivity holds only while it is empty.
        /// </summary>
        private List<IPresentationAction> _cachedActions = new List<IPresentationAction>();

        /// <summary>
        /// True only when no other real action is pending.
        /// </summary>
        public bool IsExclusiveAfter
        {
            get { return _cachedActions.Count == 0; }
        }

        #region IPresentationAction implementation

        public void Process()
        {
            //nothing to do
        }

        public bool ShouldPushAction(IViewPresentationManager viewPresentationManager)
        {
            return true;
        }

        public int Priority
        {
            get { return ViewTypePriority.GetPriority(null); }
        }

        private Action _emptyAction = () =>
        {

        };
        public Action PresentationAction
        {
            get { return _emptyAction; }
        }

        public float BackgroundDelay
        {
            get { return 0f; }
        }

        #endregion

        #region IOtherPresentationEventSubscriber implementation

        /// <summary>
        /// Empty placeholder actions are ignored on both add and remove, so they never block
        /// exclusivity.
        /// </summary>
        public void OnWillPushOtherAction(IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction)
        {
            if (presentationAction is EmptyPresentationAction)
            {
                return;
            }
            _cachedActions.Add(presentationAction);
        }

        public void OnDidRemoveOtherAction(IViewPresentationManager viewPresentationManager, IPresentationAction presentationAction)
        {
            if (presentationAction is EmptyPresentationAction)
            {
                return;
            }
            // Removes one matching entry. A duplicate push needs a matching number of removes.
            _cachedActions.Remove(presentationAction);
        }

        #endregion

        #region IComparable implementation

        /// <summary>
        /// Compares this action's priority with the other's.
        /// </summary>
        public int CompareTo(IPresentationAction other)
        {
            return Priority.CompareTo(other.Priority);
        }

        #endregion
    }
}
