/*
 * Supplies the collection's elements. GetStandin builds a placeholder whose name and layout sizes
 * come from the data provider. LoadElement instantiates the real prefab through PrefabLoader and
 * passes it to the caller's callback.
 */
using Belsavel.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Belsavel.UI
{
	public class ElementFactory : MonoBehaviour, IElementFactory
	{
		ICollectionViewDataProvider _dataProvider;
		
		public ICollectionViewDataProvider DataProvider
		{
			get
			{
				return _dataProvider;
			}
			set
			{
				_dataProvider = value;
			}
		}

		public GameObject GetStandin(int index)
		{
			// supply a loading layout.
			var go = new GameObject();
			go.transform.localScale = Vector3.one;
			if (_dataProvider != null)
			{
				go.name = _dataProvider.GetStandinName(index);
				// Min, preferred and flexible sizes let a layout group reserve the element's space
				// before its prefab loads.
				LayoutElement le = go.AddComponent<LayoutElement>();
				Size minSize = _dataProvider.GetElementMinSize(index);
				le.minWidth = minSize.width;
				le.minHeight = minSize.height;

				Size preferredSize = _dataProvider.GetElementSize(index);
				le.preferredWidth = preferredSize.width;
				le.preferredHeight = preferredSize.height;

				le.flexibleWidth = _dataProvider.GetElementFlexibleWidth(index);
				le.flexibleHeight = _dataProvider.GetElementFlexibleHeight(index);
			}
			return go;
		}

		public void LoadElement(string prefabName, OnLoadCallback callback)
		{
			// Instantiates on this factory's GameObject and forwards the loaded object unchanged
			// to the callback.
			PrefabLoader.InstantiateOnObject(gameObject, prefabName, delegate(GameObject loadedObject)
				{
					callback(loadedObject);
				},
				null,
				null
			);
		}
	}
}
