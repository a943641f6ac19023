/*
 * Request objects around the ViewPresentationManager singleton. DelayCallbackRequest wraps a
 * coroutine delay and runs a cancel callback only if it stops one that is still running.
 * PresentViewRequest pairs a presentation action with a ViewPresentation type and pushes that
 * action to the singleton or removes it. While its ViewLoadRequest is loading, its Cancel cancels
 * the load and removes the action.
 */
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;

namespace Belsavel.UI
{
    public class DelayCallbackRequest
    {
        /// <summary>
        /// Starts as an empty delegate, so Cancel can invoke it without a null check.
        /// </summary>
        public System.Action OnCancelCallback = delegate() { };

        public CoroutineHelper DelayCallback { get; set; }
        public void Cancel()
        {
            // The callback fires only when a delay that is still running gets stopped;
            // DelayCallback is cleared in every case.
            if(this.DelayCallback != null && this.DelayCallback.IsRunning())
            {
                this.DelayCallback.Stop();
                this.OnCancelCallback();
            }

            this.DelayCallback = null;
        }

        public bool IsLoading()
        {
            return this.DelayCallback != null && this.DelayCallback.IsRunning();
        }
    }

    public class PresentViewRequest
    {
        private ViewPresentation _type;
        private IPresentationAction _showAction;

        public PresentViewRequest(IPresentationAction showAction, ViewPresentation type)
        {
            this._showAction = showAction;
            this._type = type;
        }

        public PresentViewRequest(System.Action showAction, ViewPresentation type)
        {
            // The action is wrapped once here, so Push and Remove both use this same wrapper
            // instance.
            this._showAction = new PresentViewAction(showAction);
            this._type = type;
        }

        public ViewLoadRequest ViewLoadRequest { get; set; }

        public void Push()
        {
            Singleton<ViewPresentationManager>.Instance.Push(this._showAction, this._type);
        }

        public void Remove()
        {
            Singleton<ViewPresentationManager>.Instance.Remove(this._showAction);
        }

        public void Cancel()
        {
            // Has no effect unless a load is in progress; in that case the action also stays
            // pushed.
            if(this.IsLoading())
            {
                this.ViewLoadRequest.Cancel();
                this.ViewLoadRequest = null;

                this.Remove();
            }
        }

        public bool IsLoading()
        {
            return this.ViewLoadRequest != null && this.ViewLoadRequest.IsLoading();
        }
    }
}
