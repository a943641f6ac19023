using System;

namespace Belsavel.Core
{
	/// <summary>
	/// A plain-object singleton that ManagedSingletonDictionary can dispose of all at once (on a
	/// connection error); the next Instance then makes a fresh one.
	/// </summary>
	public class ManagedSingleton<T> : IDisposable where T : ManagedSingleton<T>, new()
	{
		static T _instance;

		public static T Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new T();
					ManagedSingletonDictionary.Add(typeof(T), _instance, () => _instance = null);
				}
				return _instance;
			}
		}

		public virtual void Dispose()
		{
		}
	}
}
