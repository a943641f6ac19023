using System;

namespace Belsavel.UI
{
    /// <summary>
    /// A view being loaded by a ViewManager. Cancelling it before the view arrives drops the view
    /// and its callback.
    /// </summary>
    public class ViewLoadRequest
    {
        private bool _loading;
        private Action _cancel;

        public ViewLoadRequest()
        {
        }

        internal ViewLoadRequest(Action cancel)
        {
            _loading = true;
            _cancel = cancel;
        }

        public bool IsLoading()
        {
            return _loading;
        }

        public void Cancel()
        {
            if (!_loading)
                return;
            _loading = false;
            if (_cancel != null)
                _cancel();
        }

        internal void Finish()
        {
            _loading = false;
        }
    }
}
