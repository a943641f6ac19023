/*
 * Base for one debug menu page: its prefab is loaded lazily and reused, shown by reparenting it
 * into a container, and hidden by deactivating it.
 */
using UnityEngine;

namespace Belsavel.Core
{
	public abstract class InGameDebugMenuItem
	{
		public const int kDefaultPriority = 100;

		public abstract string Name { get; }
		protected abstract string PrefabName { get; }
		
		private GameObject _prefab;

		protected GameObject Prefab
		{
			get
			{
				if (_prefab == null)
				{
					_prefab = ResourcesUtils.Load(PrefabName);
					// Runs once per load, so a subclass can set up the new instance.
					HandlePrefabCreated();
				}
				
				return _prefab;
			}
		}

		public virtual int     Priority                { get { return kDefaultPriority; } }
		public virtual bool    AllowedForTestingUsers  { get { return false; } }

		public void AttachTo(GameObject uiObject)
		{
			Prefab.SetActive(true);
			// Passing false keeps the prefab's local position and scale relative to the new
			// parent.
			Prefab.transform.SetParent(uiObject.transform, false);
		}

		public void Cleanup()
		{
			Prefab.SetActive(false);
		}

		protected virtual void HandlePrefabCreated()
		{
		}
	}
}
