/*
 * Cancellable handle for a prefab load running on a worker; Cancel stops the worker if it is still
 * running, then drops it, so IsLoading reports false afterwards.
 */
using Belsavel.Core.WorkerQueue;

namespace Belsavel.Core
{
    public class PrefabWorkerLoadRequest : IPrefabLoadRequest
    {
        private IWorker _prefabWorker;
        
        public PrefabWorkerLoadRequest(IWorker loader)
        {
            _prefabWorker = loader;
        }
        
        public void Cancel()
        {
            if (IsLoading())
            {
                _prefabWorker.Stop();
            }
            _prefabWorker = null;
        }
        
        public bool IsLoading()
        {
            return (_prefabWorker != null) && _prefabWorker.IsRunning;
        }
    }
}
