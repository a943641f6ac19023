using UnityEngine;

namespace Belsavel.Core {

/// <summary>
/// GameObject pool keyed by string, with a size limit for each key.
/// </summary>
public interface IObjectPool {
	GameObject InstantiateObject (string poolKey);
	GameObject InstantiateOnObject (GameObject parent, string poolKey);
	/// <summary>
	/// The limit caps how many objects the pool keeps for that key.
	/// </summary>
	bool AddObject (GameObject gameObject, string poolKey, int limit);
	bool AddObjectAsync (GameObject gameObject, string poolKey, int limit);

	// HasObject
	// Returns true if there are unused objects that can be instantiated under the provided pool key.
	// Note that this method may not reliable when using asynchronous instantiation of prefabs.
	bool HasObject (string poolKey);
	/// <summary>
	/// Lowers the cap for one key.
	/// </summary>
	void Trim (string poolKey, int newLimit);
	void Clear();
	/// <summary>
	/// Gives the count for one key.
	/// </summary>
	int ObjectCount (string poolKey);
}

}
