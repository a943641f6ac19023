using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Core.WorkerQueue
{
	/// <summary>
	/// Runs queued items through workers, at most maxActiveWorkers at a time: each ProcessQueue
	/// starts waiting items, steps every running worker once and finishes (Reset) those whose
	/// MoveNext returned false. A stopped item is dropped without finishing.
	/// </summary>
	public class WorkerQueue<TWorker, TItem> where TWorker : IEnumerator, IConfigurableEnumerator<TItem>, new()
	{
		private class Worker : IWorker
		{
			public TItem item;
			public TWorker enumerator;
			public bool stopped;
			public bool finished;

			public bool IsRunning
			{
				get { return !stopped && !finished; }
			}

			public void Stop()
			{
				stopped = true;
			}
		}

		private readonly int _maxActiveWorkers;
		private readonly Queue<Worker> _waiting = new Queue<Worker>();
		private readonly List<Worker> _active = new List<Worker>();

		public WorkerQueue(int maxActiveWorkers)
		{
			_maxActiveWorkers = maxActiveWorkers;
		}

		public IWorker StartWorker(TItem item)
		{
			var worker = new Worker { item = item };
			_waiting.Enqueue(worker);
			return worker;
		}

		public void ProcessQueue()
		{
			while (_active.Count < _maxActiveWorkers && _waiting.Count > 0)
			{
				Worker worker = _waiting.Dequeue();
				if (worker.stopped)
				{
					continue;
				}
				worker.enumerator = new TWorker();
				worker.enumerator.Configure(worker.item);
				_active.Add(worker);
			}

			foreach (Worker worker in _active.ToArray())
			{
				if (worker.stopped)
				{
					_active.Remove(worker);
				}
				else if (!worker.enumerator.MoveNext())
				{
					_active.Remove(worker);
					worker.finished = true;
					worker.enumerator.Reset();
				}
			}
		}
	}
}
