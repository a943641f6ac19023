/*
 * Callers hand objects in with AddObject and ask for them back with InstantiateObject or
 * InstantiateOnObject, which reuse pooled objects only and return null when no live one is left,
 * creating nothing. Pooled objects sit under one lazily built root and leave it for the scene root
 * or a given parent. Counts, limits and trims work per key and skip objects Unity has already
 * destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.Core
{
	/// <summary>
	/// Keeps unused game objects, inactive under a hidden root, in a stack for each pool key, up to
	/// the limit the caller gives. A destroyed object in a stack is skipped.
	/// </summary>
	public class ObjectPool : IObjectPool
	{
		private readonly Dictionary<string, Stack<GameObject>> _objects = new Dictionary<string, Stack<GameObject>>();
		private readonly string _name;
		private Transform _root;

		public ObjectPool(string name)
		{
			_name = name;
		}

		private Transform Root
		{
			get
			{
				// Unity's == also treats a destroyed root as null, so a new one is built;
				// DontDestroyOnLoad keeps it across scene loads, and being inactive it keeps every
				// pooled child inactive in the hierarchy.
				if (_root == null)
				{
					var root = new GameObject("ObjectPool " + _name);
					Object.DontDestroyOnLoad(root);
					root.SetActive(false);
					_root = root.transform;
				}
				return _root;
			}
		}

		public GameObject InstantiateObject(string poolKey)
		{
			Stack<GameObject> stack = GetStack(poolKey, false);
			// Popping drops destroyed entries for good: with a destroyed object on top of a live
			// one, the destroyed one is discarded and the live one returned. A null key gives no
			// stack, so the result is null.
			while (stack != null && stack.Count > 0)
			{
				GameObject pooled = stack.Pop();
				if (pooled != null)
				{
					pooled.transform.SetParent(null, false);
					pooled.SetActive(true);
					return pooled;
				}
			}
			return null;
		}

		public GameObject InstantiateOnObject(GameObject parent, string poolKey)
		{
			GameObject pooled = InstantiateObject(poolKey);
			if (pooled != null && parent != null)
			{
				pooled.transform.SetParent(parent.transform, false);
			}
			return pooled;
		}

		public bool AddObject(GameObject gameObject, string poolKey, int limit)
		{
			// The limit counts live objects only: with limit 2 and a stack holding one live and
			// one destroyed object, the add succeeds. A limit of 0 or less always refuses, and a
			// refused object is left untouched.
			if (gameObject == null || poolKey == null || ObjectCount(poolKey) >= limit)
			{
				return false;
			}

			gameObject.SetActive(false);
			// Passing false keeps the object's local position, rotation and scale rather than its
			// world ones.
			gameObject.transform.SetParent(Root, false);
			GetStack(poolKey, true).Push(gameObject);
			return true;
		}

		/// <summary>
		/// The stand-in pool stores at once, as AddObject does.
		/// </summary>
		public bool AddObjectAsync(GameObject gameObject, string poolKey, int limit)
		{
			return AddObject(gameObject, poolKey, limit);
		}

		public bool HasObject(string poolKey)
		{
			return ObjectCount(poolKey) > 0;
		}

		public void Trim(string poolKey, int newLimit)
		{
			Stack<GameObject> stack = GetStack(poolKey, false);
			// A negative limit acts as 0. Stack.Count includes destroyed entries, so they count
			// toward the limit and are popped without Destroy; for example three entries with
			// newLimit 1 pop two.
			while (stack != null && stack.Count > Mathf.Max(0, newLimit))
			{
				GameObject pooled = stack.Pop();
				if (pooled != null)
				{
					Object.Destroy(pooled);
				}
			}
		}

		public void Clear()
		{
			foreach (string poolKey in new List<string>(_objects.Keys))
			{
				Trim(poolKey, 0);
			}
			_objects.Clear();
		}

		public int ObjectCount(string poolKey)
		{
			Stack<GameObject> stack = GetStack(poolKey, false);
			if (stack == null)
			{
				return 0;
			}

			int count = 0;
			foreach (GameObject pooled in stack)
			{
				if (pooled != null)
				{
					++count;
				}
			}
			return count;
		}

		private Stack<GameObject> GetStack(string poolKey, bool create)
		{
			Stack<GameObject> stack = null;
			// A null key always gives null, even with create set; create only adds an empty stack
			// for a key not seen before.
			if (poolKey != null && !_objects.TryGetValue(poolKey, out stack) && create)
			{
				stack = new Stack<GameObject>();
				_objects[poolKey] = stack;
			}
			return stack;
		}
	}
}
