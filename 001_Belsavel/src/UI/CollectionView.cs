using System.Collections;
using System.Collections.Generic;
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	/// <summary>
	/// Shows a list of placeholders and swaps in real elements only while they are visible,
	/// recycling those that scroll away.
	/// </summary>
	public class CollectionView : MonoBehaviour, ICollectionView
	{
		public RectTransform elementsContainer;

		[Optional]
		public RectTransform reusableElementsContainer;
		
		int _elementsCount;
		IElementVisibilityDetector _visibilityDetector;
		IElementRecycler _elementRecycler;
		IElementFactory _elementFactory;
		ICollectionViewDataProvider _dataProvider;
		List<ICollectionViewCallbackSubscriber> _subscribers = new List<ICollectionViewCallbackSubscriber>();

		[SerializeField]
		bool _shouldRecycle = true;

		// MonoBehaviour

		void Awake()
		{
			// Fails early because every later step parents elements under this container.
			if (elementsContainer == null)
			{
				throw new MissingReferenceException("CollectionView (" + gameObject.name + ") is missing an ElementsContainer.");
			}

			if (DataProvider == null)
			{
				DataProvider = GetComponent<ICollectionViewDataProvider>();
			}

			_visibilityDetector = GetComponent<IElementVisibilityDetector>();
			if (_visibilityDetector == null)
			{
				_visibilityDetector = gameObject.AddComponent<ElementVisibilityDetector>();
			}
			_visibilityDetector.ElementsContainer = elementsContainer;
			_visibilityDetector.VisibilityBoundary = gameObject.transform as RectTransform;

			_elementFactory = GetComponent<IElementFactory>();
			if (_elementFactory == null)
			{
				_elementFactory = gameObject.AddComponent<ElementFactory>();
			}
			// Passes whichever provider is set so far; the DataProvider setter updates the factory
			// if it changes later.
			_elementFactory.DataProvider = _dataProvider;

			if (reusableElementsContainer == null)
			{
				reusableElementsContainer = new GameObject("ReusableElements", typeof(RectTransform)).GetComponent<RectTransform>();
				reusableElementsContainer.SetParent(elementsContainer.parent, false);
			}
			// The reuse container stays inactive so parked elements are neither drawn nor laid
			// out.
			reusableElementsContainer.gameObject.SetActive(false);

			_elementRecycler = GetComponent<IElementRecycler>();
			if (_elementRecycler == null)
			{
				_elementRecycler = gameObject.AddComponent<ElementRecycler>();
			}
			_elementRecycler.ReusableElementsContainer = reusableElementsContainer;

			ElementSelector = GetComponent<IElementSelector>();
			if (ElementSelector != null)
			{
				ElementSelector.ElementsContainer = elementsContainer;
			}

			if (gameObject.HasComponent<ScrollRect>())
			{
				SpatialHandler = gameObject.GetOrAddComponent<ScrollSpatialHandler>();
			}

			foreach (ICollectionViewCallbackSubscriber subscriber in GetComponents<ICollectionViewCallbackSubscriber>()) {
				_subscribers.Add(subscriber);
			}
		}

		void Update()
		{
			if (_visibilityDetector != null)
			{
				_visibilityDetector.UpdateElementsVisibility();
			}
		}

		void LateUpdate()
		{
			if (
				_visibilityDetector == null 
				|| !_visibilityDetector.IsVisibilityDirty
				|| DataProvider == null
			)
			{
				return;
			}

			// Bounded by both counts because the delta array may lag behind a reload.
			for (int index = 0; index < _elementsCount && index < _visibilityDetector.ElementsVisibilityDelta.Length; ++index)
			{
				int delta = _visibilityDetector.ElementsVisibilityDelta[index];

				// Show element
				if (delta == 1)
				{
					string elementName = DataProvider.GetElementName(index);
					// check for existing reusable element
					GameObject reusableElement = _elementRecycler.GetReusableElement(elementName);
					if (reusableElement != null)
					{
						// change name
						reusableElement.name = ElementDisplayNameForIndex(index);
						ReplaceElement(reusableElement, index);
					}
					else
					{
						// Copies the index so the asynchronous callback keeps this iteration's
						// value.
						int loadIndex = index;
						// spawn new element from factory
						_elementFactory.LoadElement(elementName, delegate(GameObject loadedElement)
							{
								// Set the name of the new element to be the Editor-display name).
								loadedElement.name = ElementDisplayNameForIndex(loadIndex);

								// Check if still visible by now
								if (_visibilityDetector.ElementsVisibility[loadIndex] == 0)
								{
									RecycleElement(loadedElement, loadIndex);
								}
								else
								{
									ReplaceElement(loadedElement, loadIndex);
								}
							}
						);
					}
				}
				else if (delta == -1)  // Replace element with standin
				{
					// First look for any reusable standins
					GameObject standin = _elementRecycler.GetReusableElement(DataProvider.GetStandinName(index));
					if (standin == null)
					{
						// Ask factory for one
						standin = _elementFactory.GetStandin(index);
					}

					ReplaceElement(standin, index);
				}
			}
			// Cleared only after every delta is handled, so a later frame does not apply them
			// again.
			_visibilityDetector.IsVisibilityDirty = false;
		}

		//  - ICollectionView
		public ICollectionViewDataProvider DataProvider
		{
			get
			{
				return _dataProvider;
			}
			set
			{
				_dataProvider = value;
				if (_elementFactory != null)
				{
					_elementFactory.DataProvider = _dataProvider;
				}
			}
		}

		public IElementSelector ElementSelector
		{
			get;
			private set;
		}
			
		public ICollectionElementCallbackSubscriber ElementCallbackSubscriber
		{
			get;
			set;
		}

		public void Subscribe(ICollectionViewCallbackSubscriber subscriber)
		{
			_subscribers.Add(subscriber);
		}

		public void Unsubscribe(ICollectionViewCallbackSubscriber subscriber)
		{
			_subscribers.Remove(subscriber);
		}

		public ICollectionSpatialHandler SpatialHandler
		{
			get;
			private set;
		}

		public void ReloadData()
		{
			if (DataProvider == null)
			{
				throw new MissingReferenceException("CollectionView (" + gameObject.name + ") has not been connected to a Data Provider.");
			}

			// Clear
			Cleanup();

			// Every index gets a placeholder first, so child order matches data indices for
			// ReplaceElement.
			_elementsCount = DataProvider.GetElementsCount();

			// Iterate through all elements to create a placeholder for each one
			for (int index = 0; index < _elementsCount; ++index)
			{
				GameObject standin = _elementRecycler.GetReusableElement(DataProvider.GetStandinName(index));
				if (standin == null)
				{
					standin = _elementFactory.GetStandin(index);
				}
				standin.transform.SetParent(elementsContainer.transform, false);
			}

			// Coroutines cannot start on an inactive object; layout is then marked dirty only
			// after a later reload.
			if (gameObject.activeInHierarchy)
			{
				StartCoroutine(DirtyLayoutLater());
			}
		}

		IEnumerator DirtyLayoutLater()
		{
			// Waits a frame so the layout group has sized the placeholders before visibility is
			// measured.
			yield return CoroutineHelper.WaitForEndOfFrame;
			_visibilityDetector.IsLayoutDirty = true;
			OnCollectionLayoutComplete();
		}

		public void ReloadIndex(int index)
		{
			// Only a visible element is reloaded, by forcing a show delta for it.
			if (_visibilityDetector.ElementsVisibility.ContainsIndex(index) && _visibilityDetector.ElementsVisibility[index] == 1)
			{
				_visibilityDetector.ElementsVisibilityDelta[index] = 1;
				_visibilityDetector.IsVisibilityDirty = true;
			}
		}

		// Recycles the loaded elements into reusable elements
		public void Cleanup()
		{
			// Walks backwards because recycling reparents children and shifts the remaining
			// indices.
			for (int index = elementsContainer.childCount - 1; index >= 0; --index)
			{
				Transform child = elementsContainer.GetChild(index);
				ICollectionViewElement element = child.GetComponent<ICollectionViewElement>();
				CleanupElementComponent(element, index);
				RecycleElement(child.gameObject, index);
			}
		}

		// Replaces an element with another. 
		//	The replacement element does not have to have the same name.
		void ReplaceElement(GameObject element, int index)
		{
			// Assumes the child at this index is the slot for the same data index.
			RectTransform current = elementsContainer.GetChild(index) as RectTransform;

			// Update current element's position, size, siblingIndex
			ReplaceRectTransform(current, element.transform as RectTransform);

			// Cleanup and recycle current element
			CleanupElementComponent(current.GetComponent<ICollectionViewElement>(), index);
			RecycleElement(current.gameObject, index);

			// Setup the new element
			SetupElementComponent(element.GetComponent<ICollectionViewElement>(), index);
		}

		void RecycleElement(GameObject element, int index)
		{
			if (_shouldRecycle)
			{
				if (!IsElementStandin(element))
				{
					// Reset gameObject name back to the original
					element.name = ElementOriginalNameForIndex(element.name, index);
				}
				// When recycling is off, removed elements are destroyed instead of reused.
				_elementRecycler.StoreElementForReuse(element, element.name);
			}
			else
			{
				element.transform.SetParent(null, false);
				Destroy(element);
			}
		}

		void ReplaceRectTransform(RectTransform current, RectTransform replacement)
		{
			// Copies the current slot's inset and size, e.g. x 0, width 200 and y -150, height 80,
			// before reparenting.
			replacement.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, current.localPosition.x, current.rect.width);
			replacement.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, current.localPosition.y, current.rect.height);

			// transform
			replacement.localScale = current.localScale;
			replacement.localPosition = current.localPosition;
			replacement.SetParent(current.parent, false);
			replacement.SetSiblingIndex(current.GetSiblingIndex());
			// Detaches the old element so sibling indices stay one per data index.
			current.SetParent(null, false);
		}

		// Check if element implements ICollectionViewElement and pass in custom handling to subscriber.
		void SetupElementComponent(ICollectionViewElement element, int index)
		{
			if (element == null)
			{
				return;
			}

			element.Index = index;

			if (ElementCallbackSubscriber != null)
			{
				ElementCallbackSubscriber.OnSetupElement(element);
			}

			if (ElementSelector != null)
			{
				ElementSelector.SetupSelectionObject(element as ISelectableElement);
			}
		}

		// Check if element implements ICollectionViewElement and pass in custom handling to subscriber.
		void CleanupElementComponent(ICollectionViewElement element, int index)
		{
			if (element == null)
			{
				return;
			}

			if (ElementSelector != null)
			{
				ElementSelector.CleanupSelectionObject(element as ISelectableElement);
			}

			// Check if it has a callback to handle it manually.
			if (ElementCallbackSubscriber != null)
			{
				ElementCallbackSubscriber.OnCleanupElement(element);
			}
		}


		// Helpers

		// Name a GameObject based on index for editor usage
		string ElementDisplayNameForIndex(int index)
		{
			return DataProvider.GetElementName(index) + "_" + index;
		}

		// Extracts the original element name using that indexing format above. Otherwise, return originalName
		string ElementOriginalNameForIndex(string indexedName, int index)
		{
			// Find starting search location
			var indexSearchLocation = indexedName.LastIndexOf("_" + index);

			// Strip appended index away.
			if (indexSearchLocation > 0 && indexSearchLocation < indexedName.Length)
			{
				return indexedName.Substring(0, indexSearchLocation);
			}
			// If something failed, just return the original name
			return indexedName;
		}

		/// <summary>
		/// A standin is any object without ICollectionViewElement, so element prefabs must carry
		/// that component.
		/// </summary>
		bool IsElementStandin(GameObject element)
		{
			// Standin check: no ICollectionViewElement component. Assume if a ICollectionViewElement is attached, it's the prefab.
			return element.GetComponent<ICollectionViewElement>() == null;
		}

		void OnCollectionLayoutComplete()
		{
			for (int i = 0; i < _subscribers.Count; i++)
			{
				_subscribers[i].OnCollectionLayoutComplete(this);
			}
		}
	}
}
