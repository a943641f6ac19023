/*
 * Small prefab-loading helpers: an extension that spots the shared null request, a component that
 * instantiates a named prefab onto its own object in Awake, and two IPrefabLoadRequest kinds.
 * PrefabLoadRequest tracks a CoroutineHelper and reports loading only while that coroutine runs,
 * while NullPrefabLoadRequest is a single shared instance that never loads.
 */
using UnityEngine;
using Belsavel.Core;

namespace Belsavel.Core
{
	public static class IPrefabLoadRequestExtensions {
		/// <summary>
		/// Compares the exact runtime type, so subclasses do not count; calling it on a null
		/// reference throws from GetType.
		/// </summary>
		public static bool IsNull(this IPrefabLoadRequest loadRequest) {
			return loadRequest.GetType() == typeof(NullPrefabLoadRequest);
		}
	}

	/// Adapter for old style class that instantiate prefabs directly upon awake calls
	/// Use by adding to a Game Objects that depend on legacy instantiation
	public class LegacyPrefabLoaderAdapter : MonoBehaviour
	{
		[SerializeField]
		string _prefabName = null;

		/// <summary>
		/// Subclasses overriding Awake must call this base method or the prefab is never
		/// instantiated.
		/// </summary>
		protected virtual void Awake()
		{
			if (!string.IsNullOrEmpty(_prefabName)) {
				PrefabLoader.InstantiateOnObject(gameObject, _prefabName);
			}
		}
	}

	public class NullPrefabLoadRequest : IPrefabLoadRequest
	{
		private static NullPrefabLoadRequest _instance = null;
		/// <summary>
		/// Created lazily on first access and then reused.
		/// </summary>
		public static NullPrefabLoadRequest Instance {
			get {
				if (_instance == null) {
					_instance = new NullPrefabLoadRequest();
				}

				return _instance;
			}
		}

		public void Cancel()
		{
			// no-op
		}

		public bool IsLoading()
		{
			return false;
		}
	}

	public class PrefabLoadRequest : IPrefabLoadRequest
	{
		/// <summary>
		/// Null when the object came from a pool, in which case IsLoading is false and Cancel only
		/// clears the field.
		/// </summary>
		CoroutineHelper _prefabLoader;

		public PrefabLoadRequest(CoroutineHelper loader)
		{
			_prefabLoader = loader;
		}

		public void Cancel()
		{
			if (IsLoading()) {
				_prefabLoader.Stop();
			}

			// Cleared after cancelling, so later IsLoading calls return false and Cancel can be
			// repeated.
			_prefabLoader = null;
		}

		public bool IsLoading()
		{
			if (_prefabLoader != null && _prefabLoader.IsRunning()) {
				return true;
			}

			return false;
		}
	}
}
