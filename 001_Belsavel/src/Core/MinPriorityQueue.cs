using System;
using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// A binary min-heap: Peek gives the smallest element added so far (by CompareTo).
	/// </summary>
	public class MinPriorityQueue<T> where T : IComparable
	{
		private readonly List<T> _heap = new List<T>();

		public void Add(T item)
		{
			_heap.Add(item);
			int child = _heap.Count - 1;
			while (child > 0)
			{
				int parent = (child - 1) / 2;
				if (_heap[child].CompareTo(_heap[parent]) >= 0)
				{
					break;
				}
				T swap = _heap[child];
				_heap[child] = _heap[parent];
				_heap[parent] = swap;
				child = parent;
			}
		}

		/// <summary>
		/// Throws InvalidOperationException when the queue is empty.
		/// </summary>
		public T Peek()
		{
			if (_heap.Count == 0)
			{
				throw new InvalidOperationException("The priority queue is empty.");
			}
			return _heap[0];
		}

		public bool IsEmpty()
		{
			return _heap.Count == 0;
		}
	}
}
