/*
 * Pools UI elements by reuse identifier. StoreElementForReuse reparents an element under
 * ReusableElementsContainer and pushes it onto that identifier's stack. GetReusableElement pops
 * the most recently stored element. The Clear methods destroy pooled elements and drop their
 * stacks.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Belsavel.UI
{
	/// <summary>
	/// Parks a collection's removed elements under the (inactive) reusable container, keyed by
	/// their reuse identifier, and hands them out again.
	/// </summary>
	public class ElementRecycler : MonoBehaviour, IElementRecycler
	{
		private readonly Dictionary<string, Stack<GameObject>> _reusable = new Dictionary<string, Stack<GameObject>>();

		public RectTransform ReusableElementsContainer { private get; set; }

		public GameObject GetReusableElement(string reuseIdentifier)
		{
			Stack<GameObject> elements;
			if (reuseIdentifier == null || !_reusable.TryGetValue(reuseIdentifier, out elements))
			{
				return null;
			}

			// Destroyed Unity objects compare equal to null, so they are popped and skipped until
			// a live element is found or the stack runs out.
			while (elements.Count > 0)
			{
				GameObject element = elements.Pop();
				if (element != null)
				{
					return element;
				}
			}
			return null;
		}

		public void StoreElementForReuse(GameObject element, string reuseIdentifier)
		{
			if (element == null)
			{
				return;
			}

			Stack<GameObject> elements;
			// A null reuseIdentifier makes Dictionary throw ArgumentNullException here.
			if (!_reusable.TryGetValue(reuseIdentifier, out elements))
			{
				elements = new Stack<GameObject>();
				_reusable[reuseIdentifier] = elements;
			}

			// Passing false keeps the element's local position, rotation and scale, not its world
			// placement.
			element.transform.SetParent(ReusableElementsContainer, false);
			elements.Push(element);
		}

		public void ClearAllReusableElements()
		{
			// The keys are copied first, because ClearReusableElements removes entries from the
			// dictionary being looped over.
			foreach (string reuseIdentifier in new List<string>(_reusable.Keys))
			{
				ClearReusableElements(reuseIdentifier);
			}
		}

		public void ClearReusableElements(string reuseIdentifier)
		{
			Stack<GameObject> elements;
			if (!_reusable.TryGetValue(reuseIdentifier, out elements))
			{
				return;
			}

			foreach (GameObject element in elements)
			{
				if (element != null)
				{
					Destroy(element);
				}
			}
			_reusable.Remove(reuseIdentifier);
		}
	}
}
