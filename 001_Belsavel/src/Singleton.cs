using UnityEngine;

namespace Belsavel
{
	/// <summary>
	/// One behaviour of type T for the whole app: Instance finds the one in the scene, or makes a
	/// game object carrying it on first use.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = FindObjectOfType<T>();
					if (_instance == null)
						_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return _instance;
			}
		}

		public static bool IsInstantiated()
		{
			if (_instance == null)
				_instance = FindObjectOfType<T>();
			return _instance != null;
		}

		protected virtual void OnDestroy()
		{
			if (_instance == this)
				_instance = null;
		}
	}
}
