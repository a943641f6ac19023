using System;
using Belsavel.Core;

namespace Belsavel.Game.Bingo
{
    /// <summary>
    /// Helper class used to set a delayed action and update the action with another one of higher priority.
    /// When the delay time expires, the highest priority action is invoked.
    /// </summary>
    public class PriorityActionAfterDelayHandler : IDisposable
    {
        private Action _delayedAction;
        private int _delayedActionPriority;
        private Func<Action, ICoroutineHelper> _coroutineProvider;
        private ICoroutineHelper _coroutine;

        public PriorityActionAfterDelayHandler(Func<Action, ICoroutineHelper> coroutineProvider)
        {
            _coroutineProvider = coroutineProvider;
        }

        public static PriorityActionAfterDelayHandler CreateWaitOneFrameHandler()
        {
            return new PriorityActionAfterDelayHandler(CoroutineHelper.WaitOneFrame);
        }

        public void UpdateDelayedActionWithPriority(int priority, Action newAction)
        {
            // Do nothing if we are given a lower priority action
            if(_delayedAction != null && priority <= _delayedActionPriority) return;

            // Otherwise, update our action and its priority
            _delayedAction = newAction;
            _delayedActionPriority = priority;

            // Ensure a coroutine is set
            if(_coroutine == null)
            {
                // A single coroutine serves all updates made before it fires. Replacing the action
                // does not restart the delay.
                _coroutine = _coroutineProvider(EvaluateDelayedAction);
            }
        }

        public void Dispose()
        {
            CleanupCoroutine();
        }

        //-------------------------------
        #region Action Evaluation
        //-------------------------------
        private void EvaluateDelayedAction()
        {
            // Clearing the action after running it lets the next call start a new cycle, at any
            // priority.
            if(_delayedAction == null) return;

            _delayedAction();
            _delayedAction = null;
            CleanupCoroutine();
        }
        #endregion

        //-------------------------------
        #region Helper Methods
        //-------------------------------
        private void CleanupCoroutine()
        {
            if(_coroutine != null)
            {
                _coroutine.Stop();
                _coroutine = null;
            }
        }
        #endregion
    }
}
